/*
 * Paints one shape element (a rectangle, rounded rectangle, oval or one of four straight lines)
 * onto a caller-supplied Graphics. DrawElement converts the layout to scaled pixels and returns
 * early when the shape plus its border falls outside the clip. Otherwise it builds three paths:
 * one to fill, one to stroke as the border and one for the drop shadow. It draws them in the order
 * shadow, fill, border, so the border lies on top, and then restores the caller's clip and
 * smoothing mode. ForceRepaint only invalidates the parent control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    internal class ITStaticShape_Control
    {
        /// <summary>
        /// Null when the constructor's element is not an ITStaticShape; DrawElement then draws
        /// nothing.
        /// </summary>
        EvneNex.Elements.ITStaticShape _shape;
        /// <summary>
        /// Invalidated by ForceRepaint; may be null.
        /// </summary>
        Control _ParentContainer;

        public ITStaticShape_Control(EvneNex.Elements.ITElement shape, Control ParentContainer)
        {
            _shape = shape as EvneNex.Elements.ITStaticShape;
            _ParentContainer = ParentContainer;
        }

        internal void DrawElement(Object PaintObject)
        {
            if (_shape != null)
            {
                Graphics g = PaintObject as Graphics;
                if (g != null)
                {
                    // Saves the caller's smoothing mode; the rectangle case changes it again, and
                    // both changes are undone at the end.
                    SmoothingMode sm = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    //Get our drawing coords
                    int X = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                    int Y = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                    // W and H are one less than the scaled size, so the right and bottom edges of
                    // outline fall on the last pixel inside the element; the fill rectangle and
                    // the clip add the 1 back.
                    int W = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue) - 1;
                    int H = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue) - 1;
                    int BW = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                    // B is half the scaled border width, the part of a pen centred on the outline
                    // that reaches outside it; BW = 5 gives B = 2 by integer division.
                    int B = BW / 2;
                    int DDD = _shape.CurrentScaleFactor.ScaleX(_shape.DropShadowDistance.RunningValue);
                    // D is half the scaled shadow distance rounded up, so DDD = 5 gives D = 3 and
                    // DDD = 4 gives D = 2. A pen DDD wide stroked along an edge shifted by D
                    // covers about the band from that edge out to DDD pixels beyond it.
                    int D = (DDD + 1) / 2;

                    //This will filter out anything that's off screen
                    //Trying to draw unnecessary glyphs can really bog down the program when the prompt is scrolling
                    if (g.ClipBounds.IntersectsWith(new RectangleF(X - B, Y - B, W + 1 + BW, H + 1 + BW)))
                    {
                        Rectangle outline = new Rectangle(X, Y, W, H);

                        //Backup the clip area
                        Region oldClip = g.Clip;

                        //Set up for the clipping
                        Rectangle newClip = new Rectangle(X - B, Y - B, W + 1 + BW + DDD, H + 1 + BW + DDD);
                        // The clip reaches B above and to the left for the border, and BW plus DDD
                        // past the right and bottom for the border and shadow. The visibility test
                        // above left the shadow out.
                        g.Clip = new Region(newClip);

                        // Several cases make gpBorder the same object as gpFill, so the border
                        // traces exactly the filled outline.
                        GraphicsPath gpFill = new GraphicsPath();
                        GraphicsPath gpBorder = new GraphicsPath();
                        GraphicsPath gpShadow = new GraphicsPath();

                        // A shape type with no case leaves all three paths empty, so nothing
                        // visible is drawn.
                        switch (_shape.ShapeType.DesignValue)
                        {
                            // The fill rectangle is one pixel wider and taller than outline so it
                            // covers the whole scaled area, while the border strokes outline
                            // itself.
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.SquareRectangle:
                                //Path to fill
                                gpFill.AddRectangle(new Rectangle(outline.Left, outline.Top, outline.Width + 1, outline.Height + 1));

                                //Force antialias off because this is a square shape and it looks terrible with it on
                                g.SmoothingMode = SmoothingMode.None;

                                //Drop shadow
                                if (_shape.DropShadowDistance.RunningValue > 0)
                                {
                                    // The rectangle's shadow is an L along the right and bottom
                                    // edges, each moved D right and down, kept in one figure so
                                    // the corner is joined.
                                    gpShadow.StartFigure();
                                    gpShadow.AddLine(outline.Right + D, outline.Top + D, outline.Right + D, outline.Bottom + D);
                                    gpShadow.AddLine(outline.Right + D, outline.Bottom + D, outline.Left + D, outline.Bottom + D);
                                }

                                //Path to the border, might not be a closed figure
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    // With all four sides on, one closed rectangle joins every
                                    // corner.
                                    gpBorder.AddRectangle(outline);
                                }
                                else
                                {
                                    // Otherwise, sides are added clockwise from the top. AddLine
                                    // links each new segment to the end of the current figure, so
                                    // StartFigure is called whenever the previous side was
                                    // skipped. With only top and bottom on, leaving it out would
                                    // draw a stray segment down the right edge.
                                    if (_shape.BorderTop.RunningValue)
                                    {
                                        gpBorder.AddLine(outline.Left, outline.Top, outline.Right, outline.Top);
                                    }
                                    if (_shape.BorderRight.RunningValue)
                                    {
                                        // PointCount > 0 avoids opening a new figure before
                                        // anything has been added.
                                        if (!_shape.BorderTop.RunningValue && gpBorder.PointCount > 0)
                                        {
                                            gpBorder.StartFigure();
                                        }
                                        gpBorder.AddLine(outline.Right, outline.Top, outline.Right, outline.Bottom);
                                    }
                                    if (_shape.BorderBottom.RunningValue)
                                    {
                                        if (!_shape.BorderRight.RunningValue && gpBorder.PointCount > 0)
                                        {
                                            gpBorder.StartFigure();
                                        }
                                        gpBorder.AddLine(outline.Right, outline.Bottom, outline.Left, outline.Bottom);
                                    }
                                    if (_shape.BorderLeft.RunningValue)
                                    {
                                        if (!_shape.BorderBottom.RunningValue && gpBorder.PointCount > 0)
                                        {
                                            gpBorder.StartFigure();
                                        }
                                        gpBorder.AddLine(outline.Left, outline.Bottom, outline.Left, outline.Top);
                                    }
                                    // Top is added again after left so that, when left is on, the
                                    // left-top corner is joined within one figure.
                                    if (_shape.BorderTop.RunningValue)
                                    {
                                        if (!_shape.BorderLeft.RunningValue && gpBorder.PointCount > 0)
                                        {
                                            gpBorder.StartFigure();
                                        }
                                        gpBorder.AddLine(outline.Left, outline.Top, outline.Right, outline.Top);
                                    }
                                }

                                break;
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.RoundedRectangle:
                                // The corner radius is scaled and then clamped to half the height
                                // and half the width so that opposite arcs cannot overlap, with a
                                // floor of 1. A scaled radius of 30 with W = 39 and H = 19 becomes
                                // 9.
                                int cr = _shape.CurrentScaleFactor.ScaleX(_shape.CornerRadius.RunningValue);

                                //Adjust our corner roundness to fit inside the rectangle
                                if (cr > (H / 2))
                                {
                                    cr = H / 2;
                                }
                                if (cr > (W / 2))
                                {
                                    cr = W / 2;
                                }
                                if (cr < 1)
                                {
                                    cr = 1;
                                }

                                //Path to fill and border
                                Rectangle rcTopRight = new Rectangle(X + W - (cr * 2), Y, cr * 2, cr * 2); //Top right corner
                                // Each corner arc sits in a 2cr square. GDI+ angles run clockwise
                                // from the positive x axis, so the start angles 270, 0, 90 and 180
                                // give the top-right, bottom-right, bottom-left and top-left
                                // quarters.
                                gpFill.AddArc(rcTopRight, 270, 90);
                                // A corner arc joins the border only when both sides meeting there
                                // are on.
                                if (_shape.BorderTop.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    gpBorder.AddArc(rcTopRight, 270, 90);
                                }

                                // Each shadow piece copies a side moved D right and down. Only the
                                // right edge, bottom-right corner and bottom edge get one, and the
                                // shadow path is built even when the distance is zero but drawn
                                // only when it is positive.
                                PointF ptRight1 = new PointF(X + W, Y + cr);
                                PointF ptRight2 = new PointF(X + W, Y + H - cr);
                                gpFill.AddLine(ptRight1, ptRight2);
                                if (_shape.BorderRight.RunningValue)
                                {
                                    gpBorder.AddLine(ptRight1, ptRight2);
                                }
                                //Drop shadow
                                gpShadow.AddLine(ptRight1.X + D, ptRight1.Y + D, ptRight2.X + D, ptRight2.Y + D);

                                Rectangle rcBottomRight = new Rectangle(X + W - (cr * 2), Y + H - (cr * 2), cr * 2, cr * 2); //Bottom right corner
                                gpFill.AddArc(rcBottomRight, 0, 90);
                                if (_shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    gpBorder.AddArc(rcBottomRight, 0, 90);
                                }
                                //Drop shadow
                                Rectangle dsBottomRight = new Rectangle(X + W - (cr * 2), Y + H - (cr * 2), (cr * 2) + D, (cr * 2) + D); //Bottom right corner
                                // The shadow arc's box is widened by D instead of moved, so its
                                // right and bottom extremes line up with the edges shifted by D.
                                gpShadow.AddArc(dsBottomRight, 0, 90);

                                PointF ptBottom1 = new PointF(X + cr, Y + H);
                                PointF ptBottom2 = new PointF(X + W - cr, Y + H);
                                gpFill.AddLine(ptBottom1, ptBottom2);
                                if (_shape.BorderBottom.RunningValue)
                                {
                                    gpBorder.AddLine(ptBottom1, ptBottom2);
                                }
                                //Drop shadow
                                gpShadow.AddLine(ptBottom1.X + D, ptBottom1.Y + D, ptBottom2.X + D, ptBottom2.Y + D);

                                Rectangle rcBottomLeft = new Rectangle(X, Y + H - (cr * 2), cr * 2, cr * 2); //Bottom left corner
                                gpFill.AddArc(rcBottomLeft, 90, 90);
                                if (_shape.BorderBottom.RunningValue && _shape.BorderLeft.RunningValue)
                                {
                                    gpBorder.AddArc(rcBottomLeft, 90, 90);
                                }

                                PointF ptLeft1 = new PointF(X, Y + cr);
                                PointF ptLeft2 = new PointF(X, Y + H - cr);
                                gpFill.AddLine(ptLeft1, ptLeft2);
                                if (_shape.BorderLeft.RunningValue)
                                {
                                    // The left edge starts a new border figure when the bottom
                                    // side is off, so it is not joined to an earlier segment.
                                    if (!_shape.BorderBottom.RunningValue && gpBorder.PointCount > 0)
                                    {
                                        gpBorder.StartFigure();
                                    }
                                    gpBorder.AddLine(ptLeft1, ptLeft2);
                                }

                                Rectangle rcTopLeft = new Rectangle(X, Y, cr * 2, cr * 2); //Top left corner
                                gpFill.AddArc(rcTopLeft, 180, 90);
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue)
                                {
                                    gpBorder.AddArc(rcTopLeft, 180, 90);
                                }

                                PointF ptTop1 = new PointF(X + cr, Y);
                                PointF ptTop2 = new PointF(X + W - cr, Y);
                                gpFill.AddLine(ptTop1, ptTop2);
                                if (_shape.BorderTop.RunningValue)
                                {
                                    // The top edge follows the same rule when the left side is
                                    // off.
                                    if (!_shape.BorderLeft.RunningValue && gpBorder.PointCount > 0)
                                    {
                                        gpBorder.StartFigure();
                                    }
                                    gpBorder.AddLine(ptTop1, ptTop2);
                                }

                                // Closing the figure makes gpFill a single closed outline, which
                                // it must be to serve as the full border below.
                                gpFill.CloseFigure();

                                // With all four sides on, the pieced-together border is dropped
                                // and the closed fill outline is stroked instead.
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    gpBorder = gpFill;
                                }

                                break;
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.CircleOval:
                                // The oval's border is its fill outline, and its shadow is the
                                // same ellipse moved D right and down.
                                Rectangle rcOval = new Rectangle(X, Y, W, H);
                                gpFill.AddEllipse(rcOval);
                                gpBorder = gpFill;

                                //Drop shadow
                                Rectangle dOval = new Rectangle(X + D, Y + D, W, H);
                                gpShadow.AddEllipse(dOval);

                                break;
                            // Line shapes run corner to corner or through the middle of the box. A
                            // bare segment encloses no area, so these show only through the border
                            // pen, when BorderWidth is positive.
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.LineUpRight:
                                gpFill.AddLine(X, Y + H, X + W, Y);
                                gpBorder = gpFill;
                                break;
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.LineDownRight:
                                gpFill.AddLine(X, Y, X + W, Y + H);
                                gpBorder = gpFill;
                                break;
                            // W / 2 and H / 2 use integer division, so W = 99 puts the vertical
                            // line at X + 49.
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.LineUp:
                                gpFill.AddLine(X + W / 2, Y, X + W / 2, Y + H);
                                gpBorder = gpFill;
                                break;
                            case EvneNex.Elements.ITStaticShape.ShapeTypes.LineRight:
                                gpFill.AddLine(X, Y + H / 2, X + W, Y + H / 2);
                                gpBorder = gpFill;
                                break;
                        }

                        //Draw the drop shadow
                        if (_shape.DropShadowDistance.RunningValue > 0)
                        {
                            // The shadow pen is as wide as DDD, and it is drawn first so the fill
                            // and border paint over any overlap.
                            using (Pen PenShadow = new Pen(_shape.DropShadowColor.RunningValue, _shape.CurrentScaleFactor.ScaleX(_shape.DropShadowDistance.RunningValue)))
                            {
                                g.DrawPath(PenShadow, gpShadow);
                            }
                        }

                        // The gradient bounds come from the fill path and are grown by 1 on every
                        // side, so the end colours fall just outside the shape.
                        RectangleF shapeRectangle = gpFill.GetBounds();
                        //HACK: make the graident wider to help clear up the color banding
                        shapeRectangle.Inflate(1.0F, 1.0F);

                        //Draw the shape's fill
                        switch (_shape.ColorMode.RunningValue)
                        {
                            // A colour mode with no case leaves the shape unfilled.
                            case EvneNex.Elements.ITStaticShape.ColorModes.Opaque:
                                using (Brush b = new SolidBrush(_shape.BackgroundColor.RunningValue))
                                {
                                    g.FillPath(b, gpFill);
                                }
                                break;
                            case EvneNex.Elements.ITStaticShape.ColorModes.GradientTopBottom:
                                // LinearGradientBrush rejects a rectangle with zero width or
                                // height.
                                if ((shapeRectangle.Width > 0) && (shapeRectangle.Height > 0))
                                {
                                    // Angle 90 runs the blend from top to bottom, with Background
                                    // at the top edge and Foreground at the bottom. The two-colour
                                    // ColorBlend sets these end colours, replacing the single
                                    // colour passed to the constructor.
                                    using (LinearGradientBrush ggrad = new LinearGradientBrush(shapeRectangle, _shape.BackgroundColor.RunningValue, _shape.BackgroundColor.RunningValue, 90, false))
                                    {
                                        ColorBlend gcb = new ColorBlend();
                                        gcb.Positions = new[] { 0, 1F };
                                        gcb.Colors = new[] { _shape.BackgroundColor.RunningValue, _shape.ForegroundColor.RunningValue };
                                        ggrad.InterpolationColors = gcb;
                                        g.FillPath(ggrad, gpFill);
                                    }
                                }
                                break;
                            case EvneNex.Elements.ITStaticShape.ColorModes.GradientLeftRight:
                                if ((shapeRectangle.Width > 0) && (shapeRectangle.Height > 0))
                                {
                                    // Angle 0 gives the same blend from left to right.
                                    using (LinearGradientBrush ggrad = new LinearGradientBrush(shapeRectangle, _shape.BackgroundColor.RunningValue, _shape.BackgroundColor.RunningValue, 0F, false))
                                    {
                                        ColorBlend gcb = new ColorBlend();
                                        gcb.Positions = new[] { 0, 1F };
                                        gcb.Colors = new[] { _shape.BackgroundColor.RunningValue, _shape.ForegroundColor.RunningValue };
                                        ggrad.InterpolationColors = gcb;
                                        g.FillPath(ggrad, gpFill);
                                    }
                                }
                                break;
                        }

                        //Draw the border
                        if (_shape.BorderWidth.RunningValue > 0)
                        {
                            // The border is stroked last and centred on the path, so about half
                            // its width (B) lies outside the outline, the margin that the clip and
                            // visibility test allowed for.
                            using (Pen PenBorder = new Pen(_shape.BorderColor.RunningValue, _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue)))
                            {
                                g.DrawPath(PenBorder, gpBorder);
                            }
                        }

                        //Restore the clip area
                        g.Clip = oldClip;
                        g.SmoothingMode = sm;
                    }
                }
            }
        }

        /// <summary>
        /// Forces a repaint of the canvas
        /// </summary>
        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                // Only requests a repaint of the parent; a null parent makes this a no-op.
                _ParentContainer.Invalidate();
            }
        }
    }
}
