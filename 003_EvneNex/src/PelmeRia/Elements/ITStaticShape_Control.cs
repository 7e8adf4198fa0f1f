/*
 * Draws a static shape element during a paint pass: a square or rounded rectangle, an oval, or one
 * of four straight lines. DrawElement builds three paths. The first is the outline used for the
 * fill, the second holds the border sides that are stroked, and the third is the drop-shadow
 * polyline. It then paints the shadow first, the fill second and the border last, inside a clip
 * that covers the border and shadow. ForceRepaint invalidates the element's bounds, grown by the
 * border width, on the parent container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LandaTro;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    class ITStaticShape_Control
    {
        /// <summary>
        /// Null when the element given to the constructor is not an ITStaticShape; DrawElement then
        /// draws nothing.
        /// </summary>
        private ITStaticShape _shape;
        private Control _ParentContainer;

        public ITStaticShape_Control(ITElement shape, Control ParentContainer)
        {
            _shape = shape as ITStaticShape;
            _ParentContainer = ParentContainer;
        }

        #region Drawing

        /// <summary>
        /// Expects a GraphicsClipWrapper; any other object is ignored. Any exception is logged and
        /// swallowed.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            try
            {
                if (_shape != null)
                {
                    LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper graphicsClip = PaintObject as LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper;
                    if (graphicsClip != null)
                    {
                        Graphics graphics = graphicsClip.gGraphics;

                        int left = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                        int top = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                        int width = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue);
                        int height = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue);

                        // Half the border width, rounded down, lets the test rectangle grow
                        // outward, because a pen stroke is centred on its path.
                        int lineWidth = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                        int lineWidthDiv2 = lineWidth / 2;

                        int dropShadowWidth = _shape.CurrentScaleFactor.ScaleX(_shape.DropShadowDistance.RunningValue);
                        // Rounded up, so a shadow width of 5 gives an offset of 3.
                        int dropShadowWidthDiv2 = (dropShadowWidth + 1) / 2;

                        Rectangle r = new Rectangle(left, top, width, height);
                        // Bounds grown by the border. Example: left 10 and border 4 give a left of
                        // 8 and a width of width+5. This is the same rectangle ForceRepaint
                        // invalidates.
                        Rectangle rOuter = new Rectangle(left - lineWidthDiv2, top - lineWidthDiv2, width + 1 + lineWidth, height + 1 + lineWidth); 

                        Rectangle rClip = graphicsClip.rClip;
                        if (rOuter.IntersectsWith(rClip))
                        {
                            Region oldClippingRegion = graphics.Clip;
                            // The clip also extends right and down by the full shadow width, so
                            // the offset shadow is not cut off.
                            Rectangle rInner = new Rectangle(left - lineWidthDiv2, top - lineWidthDiv2, width + 1 + lineWidth + dropShadowWidth, height + 1 + lineWidth + dropShadowWidth);
                            graphics.Clip = new Region(rInner);

                            // path is filled, pathFill holds the border sides to stroke, and
                            // pathShadow holds the shadow polyline. Several cases make path and
                            // pathFill the same object.
                            GraphicsPath path = new GraphicsPath();
                            GraphicsPath pathFill = new GraphicsPath();
                            GraphicsPath pathShadow = new GraphicsPath();

                            // The shape type comes from DesignValue, while every other property
                            // here uses RunningValue.
                            switch (_shape.ShapeType.DesignValue)
                            {
                                case ITStaticShape.ShapeTypes.SquareRectangle:
                                    // The outline is one pixel larger than r, matching the
                                    // enlarged bounds used for clipping.
                                    path.AddRectangle(new Rectangle(left, top, width + 1, height + 1));
                                    if (_shape.DropShadowDistance.RunningValue > 0)
                                    {
                                        // The shadow runs down the right edge and then along the
                                        // bottom edge, both shifted right and down by half the
                                        // shadow width.
                                        pathShadow.AddLine(r.Right + dropShadowWidthDiv2, r.Top + dropShadowWidthDiv2, r.Right + dropShadowWidthDiv2, r.Bottom + dropShadowWidthDiv2);
                                        pathShadow.AddLine(r.Right + dropShadowWidthDiv2, r.Bottom + dropShadowWidthDiv2, r.Left + dropShadowWidthDiv2, r.Bottom + dropShadowWidthDiv2);
                                    }
                                    // With all four borders on, the whole rectangle is stroked.
                                    if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                    {
                                        pathFill.AddRectangle(r);
                                    }
                                    else
                                    {
                                        // Otherwise each enabled side is added as a line in the
                                        // order top, right, bottom, left, then top again. Adding
                                        // top again after left lets a left-then-top run continue
                                        // the same figure.
                                        if (_shape.BorderTop.RunningValue)
                                        {
                                            pathFill.AddLine(left, top, left + width - 1, top);
                                        }
                                        if (_shape.BorderRight.RunningValue)
                                        {
                                            // A new figure is started only when the previous side
                                            // was skipped and points already exist. This keeps
                                            // separate sides apart, so the segment-by-segment
                                            // border loop does not bridge the gap.
                                            if (!_shape.BorderTop.RunningValue && pathFill.PointCount > 0)
                                            {
                                                pathFill.StartFigure();
                                            }
                                            pathFill.AddLine(left + width, top, left + width, top + height - 1);
                                        }
                                        if (_shape.BorderBottom.RunningValue)
                                        {
                                            if (!_shape.BorderRight.RunningValue && pathFill.PointCount > 0)
                                            {
                                                pathFill.StartFigure();
                                            }
                                            pathFill.AddLine(left + width - 1, top + height, left, top + height);
                                        }
                                        if (_shape.BorderLeft.RunningValue)
                                        {
                                            if (!_shape.BorderBottom.RunningValue && pathFill.PointCount > 0)
                                            {
                                                pathFill.StartFigure();
                                            }
                                            pathFill.AddLine(left, top + height - 1, left, top);
                                        }
                                        if (_shape.BorderTop.RunningValue)
                                        {
                                            if (!_shape.BorderLeft.RunningValue && pathFill.PointCount > 0)
                                            {
                                                pathFill.StartFigure();
                                            }
                                            pathFill.AddLine(left, top, left + width - 1, top);
                                        }
                                    }
                                    break;
                                case ITStaticShape.ShapeTypes.RoundedRectangle:
                                    // The radius is clamped to half the height and half the width,
                                    // with a minimum of 1. Example: radius 30 in a 40x100 shape
                                    // becomes 20.
                                    int iCornerRadius = _shape.CurrentScaleFactor.ScaleX(_shape.CornerRadius.RunningValue);
                                    if (iCornerRadius > height / 2) iCornerRadius = height / 2;
                                    if (iCornerRadius > width / 2) iCornerRadius = width / 2;
                                    if (iCornerRadius < 1) iCornerRadius = 1;
                                    // A box of 2r by 2r in the top-right corner holds the first
                                    // arc. Each corner arc is added to pathFill only when both
                                    // sides meeting at that corner have borders.
                                    Rectangle rCorner = new Rectangle(left + width - (iCornerRadius * 2), top, iCornerRadius * 2, iCornerRadius * 2);
                                    path.AddArc(rCorner, 0.0f, 90.0f);
                                    if (_shape.BorderTop.RunningValue && _shape.BorderRight.RunningValue)
                                    {
                                        pathFill.AddArc(rCorner, 0.0f, 90.0f);
                                    }

                                    // The right edge sits at x = left+width-1 and runs between the
                                    // two corner boxes.
                                    int x1 = left + width - 1;
                                    int y1 = top + iCornerRadius;
                                    int x2 = left + width - 1;
                                    int y2 = top + height - iCornerRadius;
                                    path.AddLine(x1, y1, x2, y2); // Right

                                    if (_shape.BorderRight.RunningValue)
                                    {
                                        pathFill.AddLine(x1, y1, x2, y2); // Right
                                    }

                                    // The shadow path is built for rounded rectangles whatever the
                                    // shadow distance; it is drawn only when the distance is above
                                    // zero.
                                    pathShadow.AddLine(x1 + dropShadowWidthDiv2, y1 + dropShadowWidthDiv2, x2 + dropShadowWidthDiv2, y2 + dropShadowWidthDiv2);  // Start Shadow Drawing

                                    rCorner = new Rectangle(left + width - (iCornerRadius * 2), top + height - (iCornerRadius * 2), iCornerRadius * 2, iCornerRadius * 2);
                                    path.AddArc(rCorner, 90.0f, 90.0f); // Bottom Right
                                    if (_shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                    {
                                        pathFill.AddArc(rCorner, 90.0f, 90.0f);
                                    }
                                    // The shadow arc box is the bottom-right corner box enlarged
                                    // by half the shadow width.
                                    rCorner = new Rectangle(left + width - (iCornerRadius * 2), top + height - (iCornerRadius * 2), iCornerRadius * 2 + dropShadowWidthDiv2, iCornerRadius * 2 + dropShadowWidthDiv2);
                                    pathShadow.AddArc(rCorner, 90.0f, 90.0f);

                                    x1 = left + width - iCornerRadius;
                                    y1 = top + height - 1;
                                    // The bottom edge runs from the bottom-right corner box to one
                                    // scaled unit past the start of the bottom-left box.
                                    x2 = left + iCornerRadius - _shape.CurrentScaleFactor.ScaleX(1);
                                    y2 = top + height - 1;
                                    path.AddLine(x1, y1, x2, y2); // Bottom
                                    if (_shape.BorderBottom.RunningValue)
                                    {
                                        pathFill.AddLine(x1, y1, x2, y2); // Bottom
                                    }
                                    pathShadow.AddLine(x1 + dropShadowWidthDiv2, y1 + dropShadowWidthDiv2, x2 + dropShadowWidthDiv2, y2 + dropShadowWidthDiv2);

                                    rCorner = new Rectangle(left, top + height - (iCornerRadius * 2), iCornerRadius * 2, iCornerRadius * 2);
                                    path.AddArc(rCorner, 180.0f, 90.0f); // Bottom Left
                                    if (_shape.BorderBottom.RunningValue && _shape.BorderLeft.RunningValue)
                                    {
                                        pathFill.AddArc(rCorner, 180.0f, 90.0f);
                                    }

                                    x1 = left;
                                    y1 = top + height - iCornerRadius;
                                    x2 = left;
                                    y2 = top + iCornerRadius - _shape.CurrentScaleFactor.ScaleY(1);
                                    path.AddLine(x1, y1, x2, y2); // Left
                                    if (_shape.BorderLeft.RunningValue)
                                    {
                                        // Starts a new figure when the bottom border is off, so
                                        // the left side is not joined to earlier sides.
                                        if (!_shape.BorderBottom.RunningValue && pathFill.PointCount > 0)
                                        {
                                            pathFill.StartFigure();
                                        }
                                        pathFill.AddLine(x1, y1, x2, y2); // Left
                                    }

                                    rCorner = new Rectangle(left, top, iCornerRadius * 2, iCornerRadius * 2);
                                    path.AddArc(rCorner, 270.0f, 90.0f); // Top Left
                                    if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue)
                                    {
                                        pathFill.AddArc(rCorner, 270.0f, 90.0f);
                                    }

                                    x1 = left + iCornerRadius;
                                    y1 = top;
                                    x2 = left + width - iCornerRadius;
                                    y2 = top;
                                    path.AddLine(x1, y1, x2, y2); // Top
                                    if (_shape.BorderTop.RunningValue)
                                    {
                                        if (!_shape.BorderLeft.RunningValue && pathFill.PointCount > 0)
                                        {
                                            pathFill.StartFigure();
                                        }
                                        pathFill.AddLine(x1, y1, x2, y2); // Top
                                    }

                                    // Closing the outline makes it a full polygon for the fill.
                                    path.CloseFigure();

                                    // With all borders on, the border is the closed outline
                                    // itself, shared with path.
                                    if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                    {
                                        pathFill = path;
                                    }
                                    break;
                                case ITStaticShape.ShapeTypes.CircleOval:
                                    // The oval is filled and stroked from one shared path. Its
                                    // shadow is an ellipse of the same size, offset by half the
                                    // shadow width.
                                    pathFill.AddEllipse(r);
                                    pathFill.CloseFigure();
                                    path = pathFill;

                                    Rectangle rShadow = new Rectangle(left + dropShadowWidthDiv2, top + dropShadowWidthDiv2, width, height);
                                    pathShadow.AddEllipse(rShadow);
                                    break;
                                case ITStaticShape.ShapeTypes.LineUpRight:
                                    // Line shapes share one path for the fill and the border. They
                                    // join the bottom-left to top-right corners, top-left to
                                    // bottom-right corners, the vertical centre line or the
                                    // horizontal centre line.
                                    path.AddLine(left, top + height, left + width, top);
                                    pathFill = path;
                                    break;
                                case ITStaticShape.ShapeTypes.LineDownRight:
                                    path.AddLine(left, top, left + width, top + height);
                                    pathFill = path;
                                    break;
                                case ITStaticShape.ShapeTypes.LineUp:
                                    path.AddLine(left + (width / 2), top, left + (width / 2), top + height);
                                    pathFill = path;
                                    break;
                                case ITStaticShape.ShapeTypes.LineRight:
                                    path.AddLine(left, top + (height / 2), left + width, top + (height / 2));
                                    pathFill = path;
                                    break;
                            }

                            // The shadow is drawn first so the fill and border cover its inner
                            // part. Example: distance 6 gives a 6-wide pen centred 3 pixels out,
                            // covering 0 to 6 pixels beyond the edge.
                            if (_shape.DropShadowDistance.RunningValue > 0)
                            {
                                using (Pen dropShadowPen = new Pen(_shape.DropShadowColor.RunningValue, (float)_shape.CurrentScaleFactor.ScaleX(_shape.DropShadowDistance.RunningValue)))
                                {
                                    graphics.DrawLines(dropShadowPen, pathShadow.GetPoints());
                                }
                            }

                            // The outline is filled with BackgroundColor. The gradients run from
                            // BackgroundColor at the top or left of r to ForegroundColor at the
                            // bottom or right. Any other color mode leaves the shape unfilled.
                            switch (_shape.ColorMode.RunningValue)
                            {
                                case ITStaticShape.ColorModes.Opaque:
                                    using (Brush bs2 = new SolidBrush(_shape.BackgroundColor.RunningValue))
                                    {
                                        graphics.FillPolygon(bs2, path.GetPoints());
                                    }
                                    break;
                                case ITStaticShape.ColorModes.GradientTopBottom:
                                    GradientFill.GradientPosition[] aGradientPositions1 = new GradientFill.GradientPosition[2];
                                    aGradientPositions1[0] = new GradientFill.GradientPosition(top, _shape.BackgroundColor.RunningValue);
                                    aGradientPositions1[1] = new GradientFill.GradientPosition(top + height, _shape.ForegroundColor.RunningValue);
                                    GradientFill.Fill(graphics, r, path.GetPoints(), aGradientPositions1, GradientFill.FillDirection.TopToBottom);
                                    break;
                                case ITStaticShape.ColorModes.GradientLeftRight:
                                    GradientFill.GradientPosition[] aGradientPositions2 = new GradientFill.GradientPosition[2];
                                    aGradientPositions2[0] = new GradientFill.GradientPosition(left, _shape.BackgroundColor.RunningValue);
                                    aGradientPositions2[1] = new GradientFill.GradientPosition(left + width, _shape.ForegroundColor.RunningValue);
                                    GradientFill.Fill(graphics, r, path.GetPoints(), aGradientPositions2, GradientFill.FillDirection.LeftToRight);
                                    break;
                            }

                            // Each segment of pathFill is stroked on its own, so separated border
                            // sides stay separate.
                            if (_shape.BorderWidth.RunningValue > 0)
                            {
                                using (Pen bp = new Pen(_shape.BorderColor.RunningValue, (float)_shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue)))
                                {
                                    for (int i = 0; i < pathFill.SegmentCount; i++)
                                    {
                                        graphics.DrawLines(bp, pathFill.GetPoints(i));
                                    }
                                }
                            }

                            // Reset clipping region
                            graphics.Clip = oldClippingRegion;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                NorsaTec.ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Invalidates the same border-grown rectangle that DrawElement uses for its intersection
        /// test. Does nothing without a parent container.
        /// </summary>
        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                int left = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                int top = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                int width = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue);
                int height = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue);

                int lineWidth = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                int lineWidthDiv2 = lineWidth / 2;

                Rectangle r = new Rectangle(left - lineWidthDiv2, top - lineWidthDiv2, width + 1 + lineWidth, height + 1 + lineWidth);
                _ParentContainer.Invalidate(r);
            }
        }

        #endregion

    }

}
