/*
 * Paints a static shape element into a clipped graphics area: a rectangle, a rounded rectangle, an
 * ellipse, or one of four straight lines. It also invalidates the element's area on the parent
 * control. DrawElement scales the layout and border width through CurrentScaleFactor and grows the
 * box by the pen width for both the visibility test and the clip. It builds a fill outline and a
 * separate border outline, fills according to ColorMode, then strokes the border outline segment
 * by segment before putting the old clip back. ForceRepaint invalidates the same pen-grown box, so
 * a thick border reaching outside the element is redrawn; drawing errors are logged, not thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex.Elements;
using LandaTro;
using LandaTro.ucCollectData.PromptRenderer;
using System.Windows.Forms.VisualStyles;
using NorsaTec;

namespace PelmeRia.Elements
{
    // this class encapsulates all the painting code for the element
    // use of this class is optional, but it encapsulates things nicely
    class ITStaticShape_Control
    {
        /// <summary>
        /// Null when the constructor receives another element type, in which case DrawElement draws
        /// nothing.
        /// </summary>
        private ITStaticShape _shape;
        /// <summary>
        /// Parent control whose area is invalidated; when null, ForceRepaint is a no-op.
        /// </summary>
        private Control _ParentContainer;

        /// <summary>
        /// The 'as' cast turns a non-shape element into null instead of an exception.
        /// </summary>
        public ITStaticShape_Control(ITElement shape, Control ParentContainer)
        {
            _shape = shape as ITStaticShape;
            _ParentContainer = ParentContainer;
        }


        /// <summary>
        /// Only a GraphicsClipWrapper argument leads to drawing; any other PaintObject is ignored.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            // Errors from path building, filling or stroking are caught at the bottom and logged.
            try
            {
                if (_shape != null)
                {
                    // we need the graphics object and clipping rectangle
                    GraphicsClipWrapper ClipWrapper = PaintObject as GraphicsClipWrapper;
                    if (ClipWrapper != null)
                    {
                        Graphics g = ClipWrapper.gGraphics;
                        // find the current position on-screen
                        int nLeft = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                        int nTop = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                        int nWidth = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue);
                        int nHeight = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue);

                        // 1/2 pen width
                        int nPenWidth = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                        // A border pen reaches about half its width outside the outline, so the
                        // test and clip boxes grow by half the pen on the left and top and by the
                        // full pen plus one on width and height. Example: pen 5 gives half 2, so x
                        // starts 2 pixels early and the width grows by 6.
                        int nHalfPenWidth = nPenWidth / 2;

                        // initial rectangle
                        Rectangle r = new Rectangle(nLeft, nTop, nWidth, nHeight);

                        // refined rectangle (for intersection test only)
                        Rectangle r1 = new Rectangle(nLeft - nHalfPenWidth, nTop - nHalfPenWidth, nWidth + 1 + nPenWidth, nHeight + 1 + nPenWidth);

                        // is this element actually visible in the clipping area?
                        if (r1.IntersectsWith(ClipWrapper.rClip))
                        {
                            // limit the clipping to the area of this element. Remember to restore this afterwards
                            Region RestoreClipping = g.Clip;
                            // Matches r1: with left 10, width 100 and pen 5, the clip runs from x
                            // 8 for 106 pixels, which covers the right border at 110 plus its half
                            // width.
                            Rectangle limitClipping = new Rectangle(nLeft - nHalfPenWidth, nTop - nHalfPenWidth, nWidth + 1 + nPenWidth, nHeight + 1 + nPenWidth);
                            g.Clip = new Region(limitClipping);

                            // define the shape's drawing
                            GraphicsPath FillPath = new GraphicsPath();
                            // Borders are kept apart from the fill so that single sides can be
                            // left out; LinePath is replaced by FillPath only where every edge of
                            // the outline is stroked.
                            GraphicsPath LinePath = new GraphicsPath();
                            // The shape type is read from DesignValue, while borders, colours and
                            // size use RunningValue.
                            switch (_shape.ShapeType.DesignValue)
                            {
                                // The fill rectangle is one pixel larger than r, so the interior
                                // also covers the border pixels on the right and bottom.
                                case ITStaticShape.ShapeTypes.SquareRectangle:
                                    // square and rectangle
                                    FillPath.AddRectangle(new Rectangle(nLeft, nTop, nWidth + 1, nHeight + 1));

                                    // do we have all lines? draw a rectangle
                                    if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                    {
                                        // All four sides are present, so the border is one closed
                                        // rectangle.
                                        LinePath.AddRectangle(r);
                                    }
                                    else
                                    {
                                        // we don't have all borders so we need to draw them all manually
                                        if (_shape.BorderTop.RunningValue)
                                        {
                                            // Sides are added clockwise (top, right, bottom, left,
                                            // then top again) so neighbouring sides join. Example:
                                            // left 10, top 20, width 100 and height 50 give top
                                            // 10,20 to 109,20; right 110,20 to 110,69; bottom
                                            // 109,70 to 10,70; left 10,69 to 10,20.
                                            LinePath.AddLine(nLeft, nTop, nLeft + nWidth - 1, nTop);
                                        }
                                        if (_shape.BorderRight.RunningValue)
                                        {
                                            // A new figure is needed only when the side before is
                                            // missing and something has already been added;
                                            // otherwise the right side carries on from the end of
                                            // the top.
                                            if (!_shape.BorderTop.RunningValue && LinePath.PointCount > 0)
                                            {
                                                // we need to start a new figure because the previous line doesn't match up anymore!
                                                LinePath.StartFigure();
                                            }
                                            // The right side sits at x = nLeft+nWidth and stops
                                            // one pixel above the bottom edge.
                                            LinePath.AddLine(nLeft + nWidth, nTop, nLeft + nWidth, nTop + nHeight - 1);
                                        }
                                        if (_shape.BorderBottom.RunningValue)
                                        {
                                            // Same rule: bottom continues from right unless right
                                            // was skipped.
                                            if (!_shape.BorderRight.RunningValue && LinePath.PointCount > 0)
                                            {
                                                // we need to start a new figure because the previous line doesn't match up anymore!
                                                LinePath.StartFigure();
                                            }
                                            // Runs right to left, so it ends where the left side
                                            // begins.
                                            LinePath.AddLine(nLeft + nWidth - 1, nTop + nHeight, nLeft, nTop + nHeight);
                                        }
                                        if (_shape.BorderLeft.RunningValue)
                                        {
                                            // Left joins bottom unless bottom was skipped.
                                            if (!_shape.BorderBottom.RunningValue && LinePath.PointCount > 0)
                                            {
                                                // we need to start a new figure because the previous line doesn't match up anymore!
                                                LinePath.StartFigure();
                                            }
                                            LinePath.AddLine(nLeft, nTop + nHeight - 1, nLeft, nTop);
                                        }
                                        // Adding the top again after the left lets an outline that
                                        // ends on the left side run on into the top corner; for
                                        // example, top, bottom and left with no right ends as one
                                        // figure: bottom, left, top.
                                        if (_shape.BorderTop.RunningValue)
                                        {
                                            if (!_shape.BorderLeft.RunningValue && LinePath.PointCount > 0)
                                            {
                                                // we need to start a new figure because the previous line doesn't match up anymore!
                                                LinePath.StartFigure();
                                            }
                                            LinePath.AddLine(nLeft, nTop, nLeft + nWidth - 1, nTop);
                                        }
                                    }
                                    break;
                                case ITStaticShape.ShapeTypes.RoundedRectangle:
                                    // read the corner radius
                                    int nCornerRadius = _shape.CurrentScaleFactor.ScaleX( (int)_shape.CornerRadius.RunningValue);

                                    // stay within the parent rectangle
                                    if (nCornerRadius > nHeight / 2)
                                    {
                                        nCornerRadius = nHeight / 2;
                                    }
                                    if (nCornerRadius > nWidth / 2)
                                    {
                                        nCornerRadius = nWidth / 2;
                                    }

                                    // stay above minimum
                                    if (nCornerRadius < 1)
                                    {
                                        // A floor of 1 keeps every arc box at least 2x2 pixels.
                                        nCornerRadius = 1;
                                    }

                                    // rArc is reused for each corner, always a square of side
                                    // twice the radius, placed clockwise: top-right, bottom-right,
                                    // bottom-left, top-left.
                                    Rectangle rArc;
                                    int nFromX, nFromY, nToX, nToY;

                                    // go for it - 1st arc
                                    rArc = new Rectangle(nLeft + nWidth - nCornerRadius * 2, nTop, nCornerRadius * 2, nCornerRadius * 2);
                                    // Every arc and edge always goes into the fill so the filled
                                    // outline is complete; the border gets only the parts asked
                                    // for.
                                    FillPath.AddArc(rArc, 0, 90);
                                    // A corner arc is stroked only when both sides meeting at that
                                    // corner are stroked.
                                    if ((_shape.BorderTop.RunningValue == true) && (_shape.BorderRight.RunningValue == true))
                                    {
                                        LinePath.AddArc(rArc, 0, 90);
                                    }

                                    // 1st line
                                    nFromX = nLeft + nWidth - 1;
                                    nFromY = nTop + nCornerRadius;
                                    nToX = nLeft + nWidth - 1;
                                    nToY = nTop + nHeight - nCornerRadius;
                                    FillPath.AddLine(nFromX, nFromY, nToX, nToY);
                                    if (_shape.BorderRight.RunningValue == true)
                                    {
                                        LinePath.AddLine(nFromX, nFromY, nToX, nToY);
                                    }

                                    // 2nd arc
                                    rArc = new Rectangle(nLeft + nWidth - nCornerRadius * 2, nTop + nHeight - nCornerRadius * 2, nCornerRadius * 2, nCornerRadius * 2);
                                    FillPath.AddArc(rArc, 90, 90);
                                    if ((_shape.BorderBottom.RunningValue == true) && (_shape.BorderRight.RunningValue == true))
                                    {
                                        LinePath.AddArc(rArc, 90, 90);
                                    }

                                    // 2nd line
                                    nFromX = nLeft + nWidth - nCornerRadius;
                                    nFromY = nTop + nHeight - 1;
                                    nToX = nLeft + nCornerRadius - _shape.CurrentScaleFactor.ScaleX(1);
                                    nToY = nTop + nHeight - 1;
                                    FillPath.AddLine(nFromX, nFromY, nToX, nToY);
                                    if (_shape.BorderBottom.RunningValue == true)
                                    {
                                        LinePath.AddLine(nFromX, nFromY, nToX, nToY);
                                    }

                                    // 3rd arc
                                    rArc = new Rectangle(nLeft, nTop + nHeight - nCornerRadius * 2, nCornerRadius * 2, nCornerRadius * 2);
                                    FillPath.AddArc(rArc, 180, 90);
                                    if ((_shape.BorderBottom.RunningValue == true) && (_shape.BorderLeft.RunningValue == true))
                                    {
                                        LinePath.AddArc(rArc, 180, 90);
                                    }

                                    // 3rd line
                                    nFromX = nLeft;
                                    nFromY = nTop + nHeight - nCornerRadius;
                                    nToX = nLeft;
                                    nToY = nTop + nCornerRadius - _shape.CurrentScaleFactor.ScaleY(1);
                                    FillPath.AddLine(nFromX, nFromY, nToX, nToY);
                                    if (_shape.BorderLeft.RunningValue == true)
                                    {
                                        // Without a bottom side, this edge does not continue from
                                        // the last point, so a new figure starts.
                                        if ((_shape.BorderBottom.RunningValue == false) && (LinePath.PointCount > 0))
                                        {
                                            // we need to start a new figure because the previous line doesn't match up anymore!
                                            LinePath.StartFigure();
                                        }
                                        LinePath.AddLine(nFromX, nFromY, nToX, nToY);
                                    }

                                    // 4th arc
                                    rArc = new Rectangle(nLeft, nTop, nCornerRadius * 2, nCornerRadius * 2);
                                    FillPath.AddArc(rArc, 270, 90);
                                    if ((_shape.BorderTop.RunningValue == true) && (_shape.BorderLeft.RunningValue == true))
                                    {
                                        LinePath.AddArc(rArc, 270, 90);
                                    }

                                    // 4th line
                                    nFromX = nLeft + nCornerRadius;
                                    nFromY = nTop;
                                    nToX = nLeft + nWidth - nCornerRadius;
                                    nToY = nTop;
                                    FillPath.AddLine(nFromX, nFromY, nToX, nToY);
                                    if (_shape.BorderTop.RunningValue == true)
                                    {
                                        // Without a left side, the top edge starts a new figure
                                        // rather than joining onto what came before.
                                        if ((_shape.BorderLeft.RunningValue == false) && (LinePath.PointCount > 0))
                                        {
                                            // we need to start a new figure because the previous line doesn't match up anymore!
                                            LinePath.StartFigure();
                                        }
                                        LinePath.AddLine(nFromX, nFromY, nToX, nToY);
                                    }
                                    // close the fill outline
                                    FillPath.CloseFigure();

                                    // if we have all 4 borders, simply refer to the fill outline
                                    if ((_shape.BorderTop.RunningValue == true) && (_shape.BorderLeft.RunningValue == true) && (_shape.BorderBottom.RunningValue == true) && (_shape.BorderRight.RunningValue == true))
                                    {
                                        // With all four sides stroked, the border is exactly the
                                        // closed fill outline.
                                        LinePath = FillPath;
                                    }


                                    break;
                                case ITStaticShape.ShapeTypes.CircleOval:
                                    // The ellipse is inscribed in r; it is closed and then used
                                    // for both fill and border.
                                    FillPath.AddEllipse(r);

                                    // close the fill outline
                                    FillPath.CloseFigure();

                                    // only use 1 path for line & fill
                                    LinePath = FillPath;
                                    break;
                                case ITStaticShape.ShapeTypes.LineUpRight:
                                    // A diagonal from bottom-left to top-right of the box; line
                                    // shapes use one path for fill and stroke.
                                    FillPath.AddLine(nLeft, nTop + nHeight, nLeft + nWidth, nTop);

                                    // only use 1 path for line & fill
                                    LinePath = FillPath;

                                    break;
                                case ITStaticShape.ShapeTypes.LineDownRight:
                                    // A diagonal from top-left to bottom-right.
                                    FillPath.AddLine(nLeft, nTop, nLeft + nWidth, nTop + nHeight);

                                    // only use 1 path for line & fill
                                    LinePath = FillPath;

                                    break;
                                case ITStaticShape.ShapeTypes.LineUp:
                                    // A vertical line at the horizontal centre; with width 101,
                                    // nWidth/2 truncates to 50.
                                    FillPath.AddLine(nLeft + nWidth / 2, nTop, nLeft + nWidth / 2, nTop + nHeight);

                                    // only use 1 path for line & fill
                                    LinePath = FillPath;

                                    break;
                                case ITStaticShape.ShapeTypes.LineRight:
                                    // A horizontal line at the vertical centre of the box.
                                    FillPath.AddLine(nLeft, nTop + nHeight / 2, nLeft + nWidth, nTop + nHeight / 2);

                                    // only use 1 path for line & fill
                                    LinePath = FillPath;

                                    break;
                            }

                            // fill
                            switch (_shape.ColorMode.RunningValue)
                            {
                                // The fill polygon is the point list of FillPath, painted in
                                // BackgroundColor.
                                case ITStaticShape.ColorModes.Opaque:
                                    using (Brush b = new SolidBrush(_shape.BackgroundColor.RunningValue))
                                    {
                                        g.FillPolygon(b, FillPath.GetPoints());
                                    }
                                    break;
                                case ITStaticShape.ColorModes.GradientTopBottom:
                                    // Colour stops are pixel positions: BackgroundColor at the top
                                    // edge and ForegroundColor at nTop+nHeight.
                                    GradientFill.GradientPosition[] gtb = new GradientFill.GradientPosition[2];

                                    gtb[0] = new GradientFill.GradientPosition(nTop, _shape.BackgroundColor.RunningValue);
                                    gtb[1] = new GradientFill.GradientPosition(nTop + nHeight, _shape.ForegroundColor.RunningValue);

                                    GradientFill.Fill(g, r, FillPath.GetPoints(), gtb, GradientFill.FillDirection.TopToBottom);
                                    break;
                                // The same scheme horizontally, from BackgroundColor at nLeft to
                                // ForegroundColor at nLeft+nWidth.
                                case ITStaticShape.ColorModes.GradientLeftRight:
                                    GradientFill.GradientPosition[] glr = new GradientFill.GradientPosition[2];

                                    glr[0] = new GradientFill.GradientPosition(nLeft, _shape.BackgroundColor.RunningValue);
                                    glr[1] = new GradientFill.GradientPosition(nLeft + nWidth, _shape.ForegroundColor.RunningValue);

                                    GradientFill.Fill(g, r, FillPath.GetPoints(), glr, GradientFill.FillDirection.LeftToRight);
                                    break;
                            }

                            // lines
                            if (_shape.BorderWidth.RunningValue > 0)
                            {
                                // A border width of zero skips stroking entirely; otherwise the
                                // width is scaled on the x axis.
                                int PenWidth = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                                using (Pen p = new Pen(_shape.BorderColor.RunningValue, (float)PenWidth))
                                {
                                    // Each segment is drawn as its own polyline, so figures split
                                    // by StartFigure are not joined across a missing side.
                                    for (int j = 0; j < LinePath.SegmentCount; j++)
                                    {
                                        g.DrawLines(p, LinePath.GetPoints(j));
                                    }
                                }
                            }

                            // restore old clipping state
                            g.Clip = RestoreClipping;
                        }
                    }
                }
            }
            catch (Exception eEx)
            {
                // Logged and swallowed so the remaining elements still paint.
                ErrorLogging.LogException(eEx);
            }
        }


        /// <summary>
        /// force the parent window to re-draw this element
        /// </summary>
        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                // the repaint area
                int nLeft = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                int nTop = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                int nWidth = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue);
                int nHeight = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue);

                int nPenWidth = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                int nHalfPenWidth = nPenWidth / 2;

                // The same pen-grown box as the clip in DrawElement, so the whole thick border is
                // invalidated.
                Rectangle r = new Rectangle(nLeft - nHalfPenWidth, nTop - nHalfPenWidth, nWidth + 1 + nPenWidth, nHeight + 1 + nPenWidth);
                _ParentContainer.Invalidate(r);
            }
        }
    }
}
