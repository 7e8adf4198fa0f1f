/*
 * Builds and paints a scaled, owner-drawn button. The constructor stores the button's scaled
 * bounds, shape and corner radius, and caches scaled one- and two-unit offsets. BuildOutlinePaths
 * then adds five matching outlines for the chosen shape to GraphicsPath objects the caller
 * supplies: the fill outline, a border outline pushed outward, a light and a dark edge polyline,
 * and an inset focus outline. DetermineColors picks the background and foreground colors for the
 * enabled, pressed and focused state, without touching the paths. DrawButton takes the same paths
 * and paints, in order, the fill or gradient, the edge or thick-focus lines, the border, an image
 * chosen by state, the wrapped text and the focus outline. BuildOutlinePaths must therefore run on
 * the same instance before DrawButton, and the arrow shapes shrink the stored width and height by
 * one, which DrawButton then sees.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using PelmeRia;
using PelmeRia.Elements;
using LandaTro;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Holds one button's scaled geometry. BuildOutlinePaths turns that geometry into outline paths
    /// and DrawButton paints with them, so the fields set here are shared state between the two
    /// calls.
    /// </summary>
    class ButtonDrawing
    {
        /// <summary>
        /// Scaling service used to convert unscaled units (offsets, margins, image and font sizes)
        /// into device units. Every other coordinate field is already scaled when passed in.
        /// </summary>
        private ScaleFactor _Scale;
        /// <summary>
        /// Left edge of the button in scaled units. Every shape and alignment calculation offsets
        /// from here.
        /// </summary>
        private int _LeftScaled;
        /// <summary>
        /// Top edge in scaled units; the gradient stops in DrawButton are measured from this value
        /// downward.
        /// </summary>
        private int _TopScaled;
        /// <summary>
        /// Scaled width. The arrow cases of BuildOutlinePaths decrement it by one, so its value
        /// after that call can differ from the constructor argument.
        /// </summary>
        private int _WidthScaled;
        /// <summary>
        /// Scaled height. The arrow cases decrement it by one as well, which also moves the
        /// gradient stops and the text and image alignment in DrawButton.
        /// </summary>
        private int _HeightScaled;
        /// <summary>
        /// Selects the outline-building branch. DrawButton also checks it to use FillRectangle and
        /// DrawRectangle for rectangles instead of polygon and polyline drawing.
        /// </summary>
        private ButtonSettings.ButtonShapes _Shape;
        /// <summary>
        /// Requested corner radius. The Rounded and arrow branches clamp it to half the height and
        /// half the width, with a minimum of 1.
        /// </summary>
        private int _CornerRadiusScaled;

        /// <summary>
        /// Cached result of ScaleX(1). It is used as the outward step for the border path and as
        /// the pen width for edge, focus and thick-border lines.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        /// <summary>
        /// Cached ScaleY(1), the vertical counterpart used to push border outlines above and below
        /// the shape.
        /// </summary>
        private int _ScaleY1;
        private int _ScaleY2;
        /// <summary>
        /// Cached ScaleX(-1) and ScaleY(-1) come from the scaler itself rather than from negating
        /// the positive values, so any rounding the scaler applies to negative input is kept.
        /// </summary>
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;
        /// <summary>
        /// Cached scaled minus-two offsets; the focus outlines use them to sit inside the right and
        /// bottom edges.
        /// </summary>
        private int _ScaleXMinus2;
        private int _ScaleYMinus2;

        /// <summary>
        /// Records the geometry and precomputes the scaled one- and two-unit offsets so the long
        /// shape branches do not call the scaler for each point. Nothing is drawn or built here.
        /// </summary>
        public ButtonDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled,
            ButtonSettings.ButtonShapes Shape, int CornerRadiusScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;
            _Shape = Shape;
            _CornerRadiusScaled = CornerRadiusScaled;

            // Eight scaler calls are made once here. The later code also calls ScaleX(5),
            // ScaleY(-3) and ScaleX(3) inline, because those values are not cached.
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
            _ScaleXMinus2 = _Scale.ScaleX(-2);
            _ScaleYMinus2 = _Scale.ScaleY(-2);
        }

        /// <summary>
        /// Adds figures for the current shape to the five supplied paths; it never creates or
        /// replaces them, so each must be a live GraphicsPath, normally empty. path is filled by
        /// DrawButton, pathBorder is stroked as the border, pathLight and pathDark are stroked as
        /// edges, and pathFocus is the inset focus outline. A shape value without a case adds
        /// nothing to any path.
        /// </summary>
        public void BuildOutlinePaths(
            ref GraphicsPath path,
            ref GraphicsPath pathBorder,
            ref GraphicsPath pathLight,
            ref GraphicsPath pathDark,
            ref GraphicsPath pathFocus)
        {
            // Each branch computes the same set of outlines from one base outline, shifting by the
            // cached offsets. pathBorder moves outward by one scaled unit and pathFocus moves
            // inward by about two scaled units.
            switch (_Shape)
            {
                // Plain rectangle. The fill and border are rectangles and the edges are two
                // polylines that meet at the upper-right and lower-left corners. Example with left
                // 10, top 20, width 100, height 40 at unit scale: the light path runs (10,58) to
                // (10,20) to (108,20), and the dark path runs (108,20) to (108,58) to (10,58).
                case ButtonSettings.ButtonShapes.Rectangle:
                    path.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));
                    // The border starts one unit up and left and is one unit larger. With the
                    // example above it is (9,19,101,41), so its right and bottom edges coincide
                    // with those of the fill rectangle.
                    pathBorder.AddRectangle(new Rectangle(_LeftScaled - _ScaleX1, _TopScaled - _ScaleY1, _WidthScaled + _ScaleX1, _HeightScaled + _ScaleY1));
                    // The light polyline covers the left side, bottom to top, then the top side,
                    // left to right. It stops two units short of the right and bottom so it meets
                    // the dark polyline exactly.
                    pathLight.AddLine(_LeftScaled, (_TopScaled + _HeightScaled) - _ScaleY2, _LeftScaled, _TopScaled);
                    pathLight.AddLine(_LeftScaled, _TopScaled, (_LeftScaled + _WidthScaled) - _ScaleX2, _TopScaled);
                    // The dark polyline covers the right side downward, then the bottom side
                    // leftward, ending at the point where the light polyline began.
                    pathDark.AddLine((_LeftScaled + _WidthScaled) - _ScaleX2, _TopScaled, (_LeftScaled + _WidthScaled) - _ScaleX2, (_TopScaled + _HeightScaled) - _ScaleY2);
                    pathDark.AddLine((_LeftScaled + _WidthScaled) - _ScaleX2, (_TopScaled + _HeightScaled) - _ScaleY2, _LeftScaled, (_TopScaled + _HeightScaled) - _ScaleY2);
                    // The focus rectangle is inset by two units and shrunk by five. With the
                    // example it is (12,22,95,35), which leaves a three-unit gap on the right and
                    // bottom.
                    pathFocus.AddRectangle(new Rectangle(_LeftScaled + _ScaleX2, _TopScaled + _ScaleY2, _WidthScaled - _Scale.ScaleX(5), _HeightScaled - _Scale.ScaleY(5)));
                    break;
                // Rounded rectangle built from four corner arcs. The arcs are taken from a reused
                // scratch path whose points are copied, with a per-path offset pair, into each
                // target path. Straight sides are not added; they come from consecutive arc points
                // being joined when the figure is closed or used as a polygon.
                case ButtonSettings.ButtonShapes.Rounded:
                    Rectangle rcShape;
                    int iCornerRadius;
                    GraphicsPath pthShape;

                    // The radius is clamped so that the two corner arcs on a side cannot overlap.
                    // Example: height 30, width 100, radius 20 gives 20 clamped to 15 by the
                    // height check, and 15 passes the width check.
                    iCornerRadius = _CornerRadiusScaled;
                    pthShape = new GraphicsPath();
                    if (iCornerRadius > _HeightScaled / 2) iCornerRadius = _HeightScaled / 2;
                    if (iCornerRadius > _WidthScaled / 2) iCornerRadius = _WidthScaled / 2;
                    // The minimum of 1 keeps the corner square at least 2 by 2, even when the
                    // width or height is 0 or 1.
                    if (iCornerRadius < 1) iCornerRadius = 1;

                    //    9--------------8
                    // 10                  7
                    // |*                 |
                    //11|                  |6
                    // (                   )
                    //12|                  |5
                    // |                  *|
                    // 1                  4
                    //---2----------------3

                    // Upper right corner
                    rcShape = new Rectangle(_LeftScaled + (_WidthScaled - (iCornerRadius * 2)), _TopScaled, iCornerRadius * 2, iCornerRadius * 2);
                    // The arc is swept from 0 to 90 degrees in the square at the right end of the
                    // top edge. The following corners use start angles 90, 180 and 270 in turn, so
                    // the four quarter arcs are added in one continuous angular order.
                    pthShape.AddArc(rcShape, 0, 90);
                    // The same point array is handed to every path, each with its own offset pair.
                    // The offset pairs differ from corner to corner so that the border and focus
                    // copies move outward and inward on the correct sides.
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    // At this corner the border copy moves right and up, and the focus copy moves
                    // left and down.
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), _ScaleX1, _ScaleYMinus1);
                    pathDark.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus2, _ScaleY2);

                    // Lower right corner
                    rcShape = new Rectangle(_LeftScaled + (_WidthScaled - (iCornerRadius * 2)), _TopScaled + (_HeightScaled - (iCornerRadius * 2)), iCornerRadius * 2, iCornerRadius * 2);
                    // The scratch path must be cleared before each new arc; otherwise GetPoints
                    // would return the earlier corners as well and they would be copied again.
                    pthShape.Clear();
                    // At this corner the dark edge is shifted up by one scaled unit, and the focus
                    // copy is shifted up by three rather than two.
                    pthShape.AddArc(rcShape, 90, 90);
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), _ScaleX1, 0);
                    pathDark.AddPointsWithOffset(pthShape.GetPoints(), 0, _ScaleYMinus1);
                    pathFocus.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus2, _Scale.ScaleY(-3));

                    // Lower left corner
                    rcShape = new Rectangle(_LeftScaled, _TopScaled + (_HeightScaled - (iCornerRadius * 2)), iCornerRadius * 2, iCornerRadius * 2);
                    // The lower-left arc is the last point in the dark edge. Only a single point
                    // is added to the light edge here, at the start of the left side.
                    pthShape.Clear();
                    pthShape.AddArc(rcShape, 180, 90);
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus1, 0);
                    // This single point starts the light polyline on the left side, one radius
                    // above the bottom. The upper-left arc points follow it.
                    pathLight.AddPoint(_LeftScaled, _TopScaled + _HeightScaled - iCornerRadius);
                    pathDark.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
                    pathFocus.AddPointsWithOffset(pthShape.GetPoints(), _ScaleX2, _Scale.ScaleY(-3));

                    // Upper left corner
                    rcShape = new Rectangle(_LeftScaled, _TopScaled, iCornerRadius * 2, iCornerRadius * 2);
                    // The upper-left arc feeds the light edge. The point added after it ends the
                    // light polyline one radius short of the right edge, where the dark polyline's
                    // first arc begins.
                    pthShape.Clear();
                    pthShape.AddArc(rcShape, 270, 90);
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
                    // The light path is not closed, so it stays an open polyline for DrawLines.
                    // The same holds for the dark path.
                    pathLight.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthShape.GetPoints(), _ScaleX2, _ScaleY2);
                    // The end point of the light edge is placed on the top edge one radius in from
                    // the right.
                    pathLight.AddPoint(_LeftScaled + _WidthScaled - iCornerRadius, _TopScaled);

                    // Close
                    path.CloseFigure();
                    // Only the fill, focus and border figures are closed; DrawButton draws them as
                    // closed shapes, while the light and dark figures stay open.
                    pathFocus.CloseFigure();
                    pathBorder.CloseFigure();
                    break;
                // Pill shape: two half circles joined by straight runs. The radius is half the
                // height, clamped to half the width and a minimum of 1. If the height exceeds the
                // diameter, the drawn shape is shortened to the diameter and centred vertically.
                case ButtonSettings.ButtonShapes.HalfCircle:
                    //    7----6----5
                    // 8            4
                    //
                    // 9            3
                    //   10-1----2--
                    int ptLeft, ptTop;
                    // iHeight and iTop describe the vertical band actually used by the pill. They
                    // may be smaller and lower than the stored bounds.
                    int iRadius;
                    int iHeight;
                    int iTop;
                    Rectangle rcHalfCircle;

                    // The result is never taller than the stored height, because iHeight starts at
                    // the stored height and can only be reduced.
                    iHeight = _HeightScaled;
                    iTop = _TopScaled;
                    pthShape = new GraphicsPath();
                    // Example: width 30, height 40 gives radius 20, which is clamped to 15 by the
                    // width. The height 40 is larger than the diameter 30, so iHeight becomes 30
                    // and iTop becomes top + 5.
                    iRadius = _HeightScaled / 2;
                    if (iRadius > _WidthScaled / 2) iRadius = _WidthScaled / 2;
                    if (iRadius < 1) iRadius = 1;
                    // This branch is taken only when the width forced a smaller radius, because
                    // otherwise the radius is already half the height.
                    if (iHeight > iRadius * 2)
                    {
                        // Centring the band splits the unused height between top and bottom using
                        // integer division; an odd remainder leaves the extra pixel below.
                        iHeight = iRadius * 2;
                        // For the example above this gives iTop = top + (40 - 30) / 2 = top + 5.
                        iTop = _TopScaled + ((_HeightScaled - iHeight) / 2);
                    }

                    // Arcs
                    rcHalfCircle = new Rectangle(_LeftScaled + _WidthScaled - iRadius * 2, iTop, iRadius * 2, iRadius * 2);
                    // The first half circle is drawn from 0 to 180 degrees in the square at the
                    // right end of the band. Its points feed the fill, border and dark paths, and
                    // a shrunken copy feeds the focus path.
                    pthShape.Clear();
                    // The scratch path holds only this half circle's points, so later GetPoints
                    // calls return only this arc.
                    pthShape.AddArc(rcHalfCircle, 0, 180);
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    // The first Inflate with negative scaled units does not affect the dark edge,
                    // which copies the scratch points and shifts them left instead. It only
                    // shrinks the rectangle for the focus arc.
                    rcHalfCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
                    // The dark edge is the first half circle shifted left by one scaled unit.
                    pathDark.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus1, 0);
                    // The second Inflate shrinks the square again. The focus arc is therefore
                    // drawn in a square reduced twice, for example 30 by 30 becoming 26 by 26 at
                    // unit scale.
                    rcHalfCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
                    // pathFocus receives a real arc through AddArc here instead of copied points,
                    // because it uses the shrunken rectangle.
                    pathFocus.AddArc(rcHalfCircle, 0, 180);
                    // The dark edge ends at a point on the bottom of the band, one radius in from
                    // the left edge.
                    ptLeft = _LeftScaled + iRadius;
                    ptTop = iTop + iHeight;
                    pathDark.AddPoint(ptLeft, ptTop);
                    // The second half circle is placed at the left end, aligned to the bottom of
                    // the band so it matches the first one. It is drawn from 180 to 360 degrees.
                    rcHalfCircle = new Rectangle(_LeftScaled, iTop + iHeight - iRadius * 2, iRadius * 2, iRadius * 2);
                    pthShape.Clear();
                    // The scratch path is cleared just before this arc, so only the left half
                    // circle's points follow.
                    pthShape.AddArc(rcHalfCircle, 180, 180);
                    path.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthShape.GetPoints(), _ScaleXMinus1, 0);
                    // As with the first arc, the first Inflate only prepares the focus rectangle.
                    // The light edge takes the unshifted arc points.
                    rcHalfCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
                    pathLight.AddPointsWithOffset(pthShape.GetPoints(), 0, 0);
                    // The second shrink makes the focus arc match the inset of the right half.
                    rcHalfCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
                    pathFocus.AddArc(rcHalfCircle, 180, 180);
                    // The light edge ends on the top of the band, one radius in from the right
                    // edge, where the dark edge's arc begins.
                    ptLeft = _LeftScaled + _WidthScaled - iRadius;
                    ptTop = iTop;
                    pathLight.AddPoint(ptLeft, ptTop);

                    // Close
                    path.CloseFigure();
                    // The focus and border figures are closed alongside the fill figure. The light
                    // and dark edges stay open polylines.
                    pathFocus.CloseFigure();
                    pathBorder.CloseFigure();
                    break;
                // Circle with a diameter equal to the smaller of width and height, centred in the
                // bounds. Example: width 30, height 40 gives diameter 30, drawn at (left, top +
                // 5).
                case ButtonSettings.ButtonShapes.Circle:
                    //    10--9
                    // 11       8
                    //
                    // 12       7
                    //    1-2-3
                    int ptCenterLeft;
                    // Vertical position of the circle's bounding square; it and the horizontal
                    // position use the same centring formula.
                    int ptCenterTop;
                    int iCircleSize;
                    Rectangle rcCircle;

                    // The diameter is the smaller of height and width, so the circle always fits
                    // inside the stored bounds.
                    iCircleSize = _HeightScaled;
                    if (iCircleSize > _WidthScaled) iCircleSize = _WidthScaled;

                    // The remaining space is split evenly on each side using integer division.
                    ptCenterLeft = _LeftScaled + (_WidthScaled - iCircleSize) / 2;
                    ptCenterTop = _TopScaled + (_HeightScaled - iCircleSize) / 2;
                    // A fresh square is built here, because the border Inflate below changes the
                    // variable in place.
                    rcCircle = new Rectangle(ptCenterLeft, ptCenterTop, iCircleSize, iCircleSize);
                    // The fill circle is closed as its own figure before the border ring is built.
                    path.AddCircle(rcCircle);
                    path.CloseFigure();
                    // The border square is grown by one scaled unit on each side, so the ring lies
                    // just outside the fill.
                    rcCircle.Inflate(_ScaleX1, _ScaleY1);
                    pathBorder.AddCircle(rcCircle);
                    pathBorder.CloseFigure();
                    // The square is rebuilt at the original size, because the Inflate above
                    // changed it.
                    rcCircle = new Rectangle(ptCenterLeft, ptCenterTop, iCircleSize, iCircleSize);
                    // The edges are two 180-degree arcs: dark from 45 to 225 degrees and light
                    // from 225 through 405, which is 45. Together they cover the whole circle,
                    // split along a diagonal.
                    pathDark.AddArc(rcCircle, 45, 180);
                    pathLight.AddArc(rcCircle, 225, 180);
                    // The focus circle is one scaled unit smaller on each side than the fill
                    // circle.
                    rcCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
                    pathFocus.AddCircle(rcCircle);
                    pathFocus.CloseFigure();
                    break;
                // Arrow pointing left: a slanted tip on the left, a rounded right end, and
                // straight top and bottom runs. Width and height are reduced by one first, which
                // lasts for the rest of the instance's life. Example with left 0, top 0, width
                // 100, height 40, radius 10: width 99, height 39, arrow length 19, tip at (0,19).
                case ButtonSettings.ButtonShapes.LeftArrow:
                    //                      16
                    //                11------15
                    //          3----2 6-----5  \    14
                    //           7    1 10    12   \
                    //          9     1 10     13  /
                    //          4---------------8-
                    //                 17----
                    int ptArrowLeft;
                    // The four ptArrow variables are reused for every edge below. Each pair of
                    // comment markers names the start and end of one edge.
                    int ptArrowTop;
                    int ptArrowRight;
                    int ptArrowBottom;
                    Rectangle rcArrow;
                    GraphicsPath pthArrow;
                    int iCornerRadiusArrow;
                    int iArrowLength;

                    // Scratch path for the corner arcs; it is cleared before each arc.
                    pthArrow = new GraphicsPath();
                    // These decrements change the instance fields. DrawButton and any later
                    // BuildOutlinePaths call see the reduced size, and a second call would reduce
                    // it again.
                    _WidthScaled -= 1;
                    _HeightScaled -= 1;

                    // The radius is clamped as for the rounded shape, using the already-reduced
                    // size. With the example, 10 passes the checks against 19 and 49.
                    iCornerRadiusArrow = _CornerRadiusScaled;
                    if (iCornerRadiusArrow > _HeightScaled / 2) iCornerRadiusArrow = _HeightScaled / 2;
                    if (iCornerRadiusArrow > _WidthScaled / 2) iCornerRadiusArrow = _WidthScaled / 2;
                    if (iCornerRadiusArrow < 1) iCornerRadiusArrow = 1;
                    // The tip's horizontal length is half the height, so the slant edges are near
                    // 45 degrees. It is capped so that the tip never runs into the right-hand
                    // corner radius.
                    iArrowLength = _HeightScaled / 2;
                    // With the example, 19 is below 99 - 10 = 89, so the length stays 19. For a
                    // narrow button, such as width 21 and radius 10, it would be cut to 11.
                    if (iArrowLength > _WidthScaled - iCornerRadiusArrow) iArrowLength = _WidthScaled - iCornerRadiusArrow;

                    //6
                    ptArrowLeft = _LeftScaled;
                    // The tip point sits at the vertical middle, so the upper slant runs from
                    // there up to the top edge at the end of the tip.
                    ptArrowTop = _TopScaled + _HeightScaled / 2;
                    //1
                    ptArrowRight = _LeftScaled + iArrowLength;
                    // With the example, the upper slant runs from (0,19) to (19,0).
                    ptArrowBottom = _TopScaled;
                    // The fill path gets the upper slant. Its top run to the first arc is closed
                    // by the point order when the polygon is filled.
                    path.AddLine(ptArrowLeft, ptArrowTop, ptArrowRight, ptArrowBottom);
                    // The border copy moves out by one unit: left at the tip and up at the top
                    // end.
                    pathBorder.AddLine(ptArrowLeft - _ScaleX1, ptArrowTop, ptArrowRight, ptArrowBottom - _ScaleY1);
                    pathLight.AddLine(ptArrowLeft, ptArrowTop, ptArrowRight, ptArrowBottom);
                    // The focus slant is pulled in by two units at both ends.
                    pathFocus.AddLine(ptArrowLeft + _ScaleX2, ptArrowTop, ptArrowRight, ptArrowBottom + _ScaleY2);
                    //2
                    ptArrowLeft = _LeftScaled + iArrowLength;
                    // From the end of the tip along the top to one radius short of the right edge.
                    // With the example this is from (19,0) to (89,0).
                    ptArrowTop = _TopScaled;
                    //3
                    ptArrowRight = _LeftScaled + _WidthScaled - iCornerRadiusArrow;
                    ptArrowBottom = _TopScaled;
                    // Only the border and light paths receive this straight top run; the border is
                    // raised by one unit.
                    pathBorder.AddLine(ptArrowLeft, ptArrowTop - _ScaleY1, ptArrowRight, ptArrowBottom - _ScaleY1);
                    // The light edge ends at the start of the top-right arc, after the upper
                    // slant.
                    pathLight.AddPoint(ptArrowRight, ptArrowBottom);
                    //3
                    rcArrow = new Rectangle(_LeftScaled + _WidthScaled - iCornerRadiusArrow * 2, _TopScaled,
                        iCornerRadiusArrow * 2, iCornerRadiusArrow * 2);
                    // The corner square is at the top right; the arc is drawn from 0 to 90 degrees
                    // and feeds the fill, border, dark and focus paths.
                    pthArrow.Clear();
                    // With the example, the square is (79,0,20,20).
                    pthArrow.AddArc(rcArrow, 0, 90);
                    path.AddPointsWithOffset(pthArrow.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrow.GetPoints(), _ScaleX1, 0);
                    pathDark.AddPointsWithOffset(pthArrow.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrow.GetPoints(), _ScaleXMinus2, _ScaleY2);
                    //4
                    ptArrowLeft = _LeftScaled + _WidthScaled;
                    // These variables describe the right side between the two arcs. They are not
                    // passed to any path, and the right side is formed by joining the two arcs'
                    // points.
                    ptArrowTop = _TopScaled + iCornerRadiusArrow;
                    //5
                    ptArrowRight = _LeftScaled + _WidthScaled;
                    // The lower corner square is aligned to the bottom of the reduced height. With
                    // the example it is (79,19,20,20).
                    ptArrowBottom = _TopScaled + _HeightScaled - iCornerRadiusArrow;
                    // The second corner arc is drawn from 90 to 180 degrees.
                    rcArrow = new Rectangle(_LeftScaled + _WidthScaled - iCornerRadiusArrow * 2, _TopScaled + _HeightScaled - iCornerRadiusArrow * 2,
                       iCornerRadiusArrow * 2, iCornerRadiusArrow * 2);
                    // The scratch path is cleared so only the lower-right arc is copied.
                    pthArrow.Clear();
                    // The dark edge continues with this arc, and the focus copy moves in by two
                    // units on both axes.
                    pthArrow.AddArc(rcArrow, 90, 90);
                    path.AddPointsWithOffset(pthArrow.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrow.GetPoints(), _ScaleX1, 0);
                    pathDark.AddPointsWithOffset(pthArrow.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrow.GetPoints(), _ScaleXMinus2, _ScaleYMinus2);
                    //5
                    ptArrowLeft = _LeftScaled + _WidthScaled - iCornerRadiusArrow;
                    // Bottom run from one radius short of the right edge back to the end of the
                    // tip. With the example this is from (89,39) to (19,39).
                    ptArrowTop = _TopScaled + _HeightScaled;
                    //6
                    ptArrowRight = _LeftScaled + iArrowLength;
                    // The bottom run goes only into the border path, one unit lower.
                    ptArrowBottom = _TopScaled + _HeightScaled;
                    // This border segment is below the fill's bottom edge, mirroring the raised
                    // top run.
                    pathBorder.AddLine(ptArrowLeft, ptArrowTop + _ScaleY1, ptArrowRight, ptArrowBottom + _ScaleY1);
                    //6
                    ptArrowLeft = _LeftScaled + iArrowLength;
                    // Lower slant from the bottom at the end of the tip back to the tip point.
                    // With the example this is from (19,39) to (0,19).
                    ptArrowTop = _TopScaled + _HeightScaled;
                    //7
                    ptArrowRight = _LeftScaled;
                    // It ends at the same tip point the upper slant began at, so the fill outline
                    // meets itself there.
                    ptArrowBottom = _TopScaled + _HeightScaled / 2;
                    // The fill, border, dark and focus paths all get the lower slant. The dark
                    // edge ends at the tip.
                    path.AddLine(ptArrowLeft, ptArrowTop, ptArrowRight, ptArrowBottom);
                    pathBorder.AddLine(ptArrowLeft - _ScaleX1, ptArrowTop, ptArrowRight - _ScaleX1, ptArrowBottom);
                    pathDark.AddLine(ptArrowLeft, ptArrowTop, ptArrowRight, ptArrowBottom);
                    pathFocus.AddLine(ptArrowLeft, ptArrowTop - _ScaleY2, ptArrowRight + _ScaleX2, ptArrowBottom);
                    //7
                    path.CloseFigure();
                    // Only the fill, focus and border figures are closed.
                    pathFocus.CloseFigure();
                    pathBorder.CloseFigure();
                    break;
                // Arrow pointing right: rounded left end, straight top and bottom runs and a
                // two-slant tip on the right. Width and height are reduced by one in the fields.
                // Example with left 0, top 0, width 100, height 40, radius 10: width 99, height
                // 39, length 19, tip slants (80,0) to (99,19) and (99,20) to (80,39).
                case ButtonSettings.ButtonShapes.RightArrow:
                    //          24
                    //     23------11
                    //  6------3  2 \10       \12
                    // /7    1        15       /13
                    // \8    1        16       \14
                    //  5--------------4-------/
                    //          17------
                    //
                    int ptArrowLeftR;
                    // These variables are reused for each edge, as in the left arrow.
                    int ptArrowTopR;
                    int ptArrowRightR;
                    int ptArrowBottomR;
                    Rectangle rcArrowR;
                    GraphicsPath pthArrowR;
                    int iCornerRadiusArrowR;
                    int iArrowLengthR;

                    // Scratch path for the two left-hand corner arcs.
                    pthArrowR = new GraphicsPath();
                    // This lasting reduction of the fields has the same effect as in the left
                    // arrow.
                    _WidthScaled -= 1;
                    _HeightScaled -= 1;

                    // The radius is clamped against half the reduced height and width, with a
                    // minimum of 1.
                    iCornerRadiusArrowR = _CornerRadiusScaled;
                    if (iCornerRadiusArrowR > _HeightScaled / 2) iCornerRadiusArrowR = _HeightScaled / 2;
                    if (iCornerRadiusArrowR > _WidthScaled / 2) iCornerRadiusArrowR = _WidthScaled / 2;
                    if (iCornerRadiusArrowR < 1) iCornerRadiusArrowR = 1;
                    // The tip length is half the height, capped so it cannot reach past the left
                    // corner radius.
                    iArrowLengthR = _HeightScaled / 2;
                    // With the example, 19 stays 19 because 99 - 10 = 89.
                    if (iArrowLengthR > _WidthScaled - iCornerRadiusArrowR) iArrowLengthR = _WidthScaled - iCornerRadiusArrowR;

                    //5
                    ptArrowLeftR = _LeftScaled;
                    // The left side runs upward between the two left arcs. Only the border copy,
                    // one unit left, and the light edge receive it.
                    ptArrowTopR = _TopScaled + _HeightScaled - iCornerRadiusArrowR;
                    ptArrowRightR = _LeftScaled;
                    ptArrowBottomR = _TopScaled + iCornerRadiusArrowR;
                    // The border version of the left side is shifted one unit outward.
                    pathBorder.AddLine(ptArrowLeftR - _ScaleX1, ptArrowTopR, ptArrowRightR - _ScaleX1, ptArrowBottomR);
                    // The light edge starts at the bottom of the left side and goes up.
                    pathLight.AddLine(ptArrowLeftR, ptArrowTopR, ptArrowRightR, ptArrowBottomR);
                    //6
                    rcArrowR = new Rectangle(_LeftScaled, _TopScaled, iCornerRadiusArrowR * 2, iCornerRadiusArrowR * 2);
                    // The upper-left arc is drawn from 270 to 360 degrees in the square at the top
                    // left and continues the light edge.
                    pthArrowR.Clear();
                    // The focus copy moves in by two units on both axes.
                    pthArrowR.AddArc(rcArrowR, 270, 90);
                    path.AddPointsWithOffset(pthArrowR.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowR.GetPoints(), _ScaleXMinus1, 0);
                    pathLight.AddPointsWithOffset(pthArrowR.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowR.GetPoints(), _ScaleX2, _ScaleY2);
                    //6
                    ptArrowLeftR = _LeftScaled + iCornerRadiusArrowR;
                    // The top run from the end of the upper-left arc to the start of the tip goes
                    // into the border path only, one unit higher.
                    ptArrowTopR = _TopScaled;
                    ptArrowRightR = _LeftScaled + _WidthScaled - iArrowLengthR;
                    ptArrowBottomR = _TopScaled;
                    // With the example, this is from (10,-1) to (80,-1).
                    pathBorder.AddLine(ptArrowLeftR, ptArrowTopR - _ScaleY1, ptArrowRightR, ptArrowBottomR - _ScaleY1);
                    //1
                    ptArrowLeftR = _LeftScaled + _WidthScaled - iArrowLengthR;
                    // Upper tip slant from the top at the start of the tip down to the middle of
                    // the right edge.
                    ptArrowTopR = _TopScaled;
                    ptArrowRightR = _LeftScaled + _WidthScaled;
                    ptArrowBottomR = _TopScaled + _HeightScaled / 2;
                    // The fill, border, light and focus paths get this slant. The light edge stops
                    // one unit short of the tip, and the focus edge stops three units short.
                    path.AddLine(ptArrowLeftR, ptArrowTopR, ptArrowRightR, ptArrowBottomR);
                    // The border copy is shifted one unit right at both ends.
                    pathBorder.AddLine(ptArrowLeftR + _ScaleX1, ptArrowTopR, ptArrowRightR + _ScaleX1, ptArrowBottomR);
                    pathLight.AddLine(ptArrowLeftR, ptArrowTopR, ptArrowRightR - _ScaleX1, ptArrowBottomR);
                    // The focus slant is pulled in from the top and kept three units clear of the
                    // tip.
                    pathFocus.AddLine(ptArrowLeftR - _ScaleX1, ptArrowTopR + _ScaleY2, ptArrowRightR - _Scale.ScaleX(3), ptArrowBottomR);
                    //1
                    ptArrowLeftR = _LeftScaled + _WidthScaled;
                    // The lower slant starts one pixel below the middle, so the two slants do not
                    // share the exact tip point. With the example, 19 becomes 20.
                    ptArrowTopR = _TopScaled + _HeightScaled / 2 + 1;
                    ptArrowRightR = _LeftScaled + _WidthScaled - iArrowLengthR;
                    ptArrowBottomR = _TopScaled + _HeightScaled;
                    // The fill, border, dark and focus paths get the lower slant. The dark edge
                    // starts here.
                    path.AddLine(ptArrowLeftR, ptArrowTopR, ptArrowRightR, ptArrowBottomR);
                    pathBorder.AddLine(ptArrowLeftR + _ScaleX1, ptArrowTopR, ptArrowRightR + _ScaleX1, ptArrowBottomR + _ScaleY1);
                    pathDark.AddLine(ptArrowLeftR, ptArrowTopR, ptArrowRightR, ptArrowBottomR);
                    // The focus copy starts three units in from the tip and ends two units above
                    // the bottom.
                    pathFocus.AddLine(ptArrowLeftR - _Scale.ScaleX(3), ptArrowTopR, ptArrowRightR - _ScaleX1, ptArrowBottomR - _ScaleY2);
                    //1
                    ptArrowLeftR = _LeftScaled + _WidthScaled - iArrowLengthR;
                    // These values describe the bottom run; none of the paths receive it as a
                    // line, and it forms when the slant end joins the lower-left arc points.
                    ptArrowTopR = _TopScaled + _HeightScaled;
                    ptArrowRightR = _LeftScaled + iCornerRadiusArrowR;
                    ptArrowBottomR = _TopScaled + _HeightScaled;
                    // The lower-left corner square sits on the bottom of the reduced height. The
                    // arc is drawn from 180 to 270 degrees.
                    rcArrowR = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iCornerRadiusArrowR * 2,
                        iCornerRadiusArrowR * 2, iCornerRadiusArrowR * 2);
                    pthArrowR.Clear();
                    // This arc ends the dark edge. The border copy moves left and down, and the
                    // focus copy moves right and up.
                    pthArrowR.AddArc(rcArrowR, 180, 90);
                    path.AddPointsWithOffset(pthArrowR.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowR.GetPoints(), _ScaleXMinus1, _ScaleY1);
                    pathDark.AddPointsWithOffset(pthArrowR.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowR.GetPoints(), _ScaleX2, _ScaleYMinus2);
                    //1
                    path.CloseFigure();
                    // In this case only the fill and focus figures are closed.
                    pathFocus.CloseFigure();
                    break;
                // Arrow pointing up: a two-slant tip at the top, straight sides and rounded bottom
                // corners. The tip length is half the width, capped by the height minus the
                // radius. Example with width 100, height 60, radius 10: width 99, height 59,
                // length 49, tip from (0,49) up to (49,0) and from (50,0) down to (99,49).
                case ButtonSettings.ButtonShapes.TopArrow:
                    //               20--------19
                    //           5---15 18   \   17
                    //           |14    1/7 \13   \  12
                    //           | 1     |1   16    11
                    //           8      2|         /
                    //           9      2|        /
                    //           10-------2--------
                    //                    |
                    //                    |
                    //                   1|5
                    int ptArrowLeftT;
                    // These variables are reused for each edge.
                    int ptArrowTopT;
                    int ptArrowRightT;
                    int ptArrowBottomT;
                    Rectangle rcArrowT;
                    GraphicsPath pthArrowT;
                    int iCornerRadiusArrowT;
                    int iArrowLengthT;

                    // Scratch path for the two bottom corner arcs.
                    pthArrowT = new GraphicsPath();
                    // The width and height fields are reduced by one, as in the other arrows.
                    _WidthScaled -= 1;
                    _HeightScaled -= 1;

                    // The radius is clamped against half the reduced height and width, with a
                    // minimum of 1.
                    iCornerRadiusArrowT = _CornerRadiusScaled;
                    if (iCornerRadiusArrowT > _HeightScaled / 2) iCornerRadiusArrowT = _HeightScaled / 2;
                    if (iCornerRadiusArrowT > _WidthScaled / 2) iCornerRadiusArrowT = _WidthScaled / 2;
                    if (iCornerRadiusArrowT < 1) iCornerRadiusArrowT = 1;
                    // The tip is measured vertically here: half the width, so the slants are near
                    // 45 degrees.
                    iArrowLengthT = _WidthScaled / 2;
                    // This cap keeps the tip above the bottom corners. With the example, 49 equals
                    // 59 - 10, so it is not reduced.
                    if (iArrowLengthT > _HeightScaled - iCornerRadiusArrowT) iArrowLengthT = _HeightScaled - iCornerRadiusArrowT;

                    //1
                    ptArrowLeftT = _LeftScaled + _WidthScaled / 2 + 1;
                    // The right slant starts one pixel right of the horizontal middle, so it does
                    // not share the left slant's apex.
                    ptArrowTopT = _TopScaled;
                    ptArrowRightT = _LeftScaled + _WidthScaled;
                    ptArrowBottomT = _TopScaled + iArrowLengthT;
                    // The fill, border, dark and focus paths get the right slant; the dark edge
                    // begins here.
                    path.AddLine(ptArrowLeftT, ptArrowTopT, ptArrowRightT, ptArrowBottomT);
                    pathBorder.AddLine(ptArrowLeftT + _ScaleX1, ptArrowTopT, ptArrowRightT + _ScaleX1, ptArrowBottomT);
                    pathDark.AddLine(ptArrowLeftT, ptArrowTopT, ptArrowRightT, ptArrowBottomT);
                    // The focus copy starts two units lower and ends two units left and lower.
                    pathFocus.AddLine(ptArrowLeftT, ptArrowTopT + _ScaleY2, ptArrowRightT - _ScaleX2, ptArrowBottomT + _ScaleY2);
                    //2
                    ptArrowLeftT = _LeftScaled + _WidthScaled;
                    // The right side from the end of the tip down to the lower-right arc. It is
                    // not added as a line and forms between the slant and the arc's points.
                    ptArrowTopT = _TopScaled + iArrowLengthT;
                    ptArrowRightT = _LeftScaled + _WidthScaled;
                    ptArrowBottomT = _TopScaled + _HeightScaled - iCornerRadiusArrowT;
                    // The lower-right corner square is at the bottom right of the reduced bounds.
                    // The arc is drawn from 90 to 180 degrees.
                    rcArrowT = new Rectangle(_LeftScaled + _WidthScaled - iCornerRadiusArrowT * 2, _TopScaled + _HeightScaled - iCornerRadiusArrowT * 2,
                        iCornerRadiusArrowT * 2, iCornerRadiusArrowT * 2);
                    pthArrowT.Clear();
                    // The border copy moves right and down, and the focus copy moves left and up.
                    pthArrowT.AddArc(rcArrowT, 90, 90);
                    path.AddPointsWithOffset(pthArrowT.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowT.GetPoints(), _ScaleX1, _ScaleY1);
                    pathDark.AddPointsWithOffset(pthArrowT.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowT.GetPoints(), _ScaleXMinus2, _ScaleYMinus2);
                    //4
                    ptArrowLeftT = _LeftScaled + _WidthScaled - iCornerRadiusArrowT;
                    // The bottom run between the two arcs is not added as a line; it forms between
                    // consecutive arc points.
                    ptArrowTopT = _TopScaled + _HeightScaled;
                    ptArrowRightT = _LeftScaled + iCornerRadiusArrowT;
                    ptArrowBottomT = _TopScaled + _HeightScaled;
                    // The lower-left corner square; this arc, drawn from 180 to 270 degrees, ends
                    // the dark edge.
                    rcArrowT = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iCornerRadiusArrowT * 2,
                       iCornerRadiusArrowT * 2, iCornerRadiusArrowT * 2);
                    pthArrowT.Clear();
                    // The border copy moves left and down, and the focus copy moves right and up.
                    pthArrowT.AddArc(rcArrowT, 180, 90);
                    path.AddPointsWithOffset(pthArrowT.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowT.GetPoints(), _ScaleXMinus1, _ScaleY1);
                    pathDark.AddPointsWithOffset(pthArrowT.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowT.GetPoints(), _ScaleX2, _ScaleYMinus2);
                    //8
                    ptArrowLeftT = _LeftScaled;
                    // The left side is not added as a line. Only its lower end is added to the
                    // light edge, as a single starting point.
                    ptArrowTopT = _TopScaled + _HeightScaled - iCornerRadiusArrowT;
                    ptArrowRightT = _LeftScaled;
                    ptArrowBottomT = _TopScaled + iArrowLengthT;
                    // The light polyline starts on the left side one radius above the bottom and
                    // runs up into the left slant.
                    pathLight.AddPoint(ptArrowLeftT, ptArrowTopT);
                    //6
                    ptArrowLeftT = _LeftScaled;
                    // The left slant runs from the side at the bottom of the tip up to the apex at
                    // the exact horizontal middle.
                    ptArrowTopT = _TopScaled + iArrowLengthT;
                    ptArrowRightT = _LeftScaled + _WidthScaled / 2;
                    ptArrowBottomT = _TopScaled;
                    // The fill, border, light and focus paths get the left slant; it ends the
                    // light edge.
                    path.AddLine(ptArrowLeftT, ptArrowTopT, ptArrowRightT, ptArrowBottomT);
                    pathBorder.AddLine(ptArrowLeftT - _ScaleX1, ptArrowTopT, ptArrowRightT - _ScaleX1, ptArrowBottomT);
                    pathLight.AddLine(ptArrowLeftT, ptArrowTopT, ptArrowRightT, ptArrowBottomT);
                    // The focus copy moves right and down by two units at the start and down by
                    // two at the apex.
                    pathFocus.AddLine(ptArrowLeftT + _ScaleX2, ptArrowTopT + _ScaleY2, ptArrowRightT, ptArrowBottomT + _ScaleY2);
                    //6
                    path.CloseFigure();
                    // The fill, border and focus figures are closed.
                    pathBorder.CloseFigure();
                    pathFocus.CloseFigure();
                    break;
                // Arrow pointing down: rounded top corners, straight top run and a two-slant tip
                // at the bottom. With width 100, height 60 and radius 10: width 99, height 59,
                // length 49, tip slants (99,10) to (50,59) and (49,59) to (0,10).
                case ButtonSettings.ButtonShapes.BottomArrow:
                    //                    2|
                    //                    2|
                    //           3--------7-------
                    //           | 4     8 10     9
                    //         /  \5   /9  \11   /  \
                    // 15   16    |13|1     |1    |    1
                    //           6-----12-----14---
                    //                  17
                    int ptArrowLeftB;
                    // These variables are reused for each edge.
                    int ptArrowTopB;
                    int ptArrowRightB;
                    int ptArrowBottomB;
                    Rectangle rcArrowB;
                    GraphicsPath pthArrowB;
                    int iCornerRadiusArrowB;
                    int iArrowLengthB;

                    // Scratch path for the two top corner arcs.
                    pthArrowB = new GraphicsPath();
                    // The width and height fields are reduced by one, as in the other arrows.
                    _WidthScaled -= 1;
                    _HeightScaled -= 1;

                    // The radius is clamped against half the reduced height and width, with a
                    // minimum of 1.
                    iCornerRadiusArrowB = _CornerRadiusScaled;
                    if (iCornerRadiusArrowB > _HeightScaled / 2) iCornerRadiusArrowB = _HeightScaled / 2;
                    if (iCornerRadiusArrowB > _WidthScaled / 2) iCornerRadiusArrowB = _WidthScaled / 2;
                    if (iCornerRadiusArrowB < 1) iCornerRadiusArrowB = 1;
                    // The tip length is half the width, measured vertically from the bottom.
                    iArrowLengthB = _WidthScaled / 2;
                    // It is capped so the tip starts below the top corner radius. With the
                    // example, 49 is not above 59 - 10.
                    if (iArrowLengthB > _HeightScaled - iCornerRadiusArrowB) iArrowLengthB = _HeightScaled - iCornerRadiusArrowB;

                    //1
                    rcArrowB = new Rectangle(
                        _LeftScaled + _WidthScaled - iCornerRadiusArrowB * 2, _TopScaled,
                        iCornerRadiusArrowB * 2, iCornerRadiusArrowB * 2);
                    // The upper-right corner square is at the top right of the reduced bounds. The
                    // arc is drawn from 0 to 90 degrees.
                    pthArrowB.Clear();
                    // This arc begins the dark edge. The border copy moves right and up, and the
                    // focus copy moves left and down.
                    pthArrowB.AddArc(rcArrowB, 0, 90);
                    path.AddPointsWithOffset(pthArrowB.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowB.GetPoints(), _ScaleX1, _ScaleYMinus1);
                    pathDark.AddPointsWithOffset(pthArrowB.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowB.GetPoints(), _ScaleXMinus2, _ScaleY2);
                    //2
                    ptArrowLeftB = _LeftScaled + _WidthScaled;
                    // These values are replaced on the next lines before any path uses them.
                    ptArrowTopB = _TopScaled + iCornerRadiusArrowB;
                    ptArrowRightB = _LeftScaled + _WidthScaled;
                    ptArrowBottomB = _TopScaled + _HeightScaled - iArrowLengthB;
                    //3
                    ptArrowLeftB = _LeftScaled + _WidthScaled;
                    // The right slant runs from where the tip begins on the right side down to the
                    // bottom at the horizontal middle.
                    ptArrowTopB = _TopScaled + _HeightScaled - iArrowLengthB;
                    ptArrowRightB = _LeftScaled + _WidthScaled - _WidthScaled / 2;
                    ptArrowBottomB = _TopScaled + _HeightScaled;
                    // The fill, border, dark and focus paths get the right slant; it ends the dark
                    // edge.
                    path.AddLine(ptArrowLeftB, ptArrowTopB, ptArrowRightB, ptArrowBottomB);
                    pathBorder.AddLine(ptArrowLeftB + _ScaleX1, ptArrowTopB, ptArrowRightB, ptArrowBottomB + _ScaleY1);
                    pathDark.AddLine(ptArrowLeftB, ptArrowTopB, ptArrowRightB, ptArrowBottomB);
                    pathFocus.AddLine(ptArrowLeftB - _ScaleX2, ptArrowTopB - _ScaleY2, ptArrowRightB, ptArrowBottomB - _ScaleY2);
                    //3
                    ptArrowLeftB = _LeftScaled + _WidthScaled - _WidthScaled / 2 - 1;
                    // The left slant starts one pixel left of the right slant's end, so the two
                    // slants do not share the bottom point. With the example this is 49 against
                    // 50.
                    ptArrowTopB = _TopScaled + _HeightScaled;
                    ptArrowRightB = _LeftScaled;
                    ptArrowBottomB = _TopScaled + _HeightScaled - iArrowLengthB;
                    // The fill, border, light and focus paths get the left slant, which begins the
                    // light edge.
                    path.AddLine(ptArrowLeftB, ptArrowTopB, ptArrowRightB, ptArrowBottomB);
                    pathBorder.AddLine(ptArrowLeftB, ptArrowTopB + _ScaleY1, ptArrowRightB - _ScaleX1, ptArrowBottomB);
                    pathLight.AddLine(ptArrowLeftB, ptArrowTopB, ptArrowRightB, ptArrowBottomB);
                    pathFocus.AddLine(ptArrowLeftB, ptArrowTopB - _ScaleY2, ptArrowRightB + _ScaleX2, ptArrowBottomB - _ScaleY2);
                    //3
                    ptArrowLeftB = _LeftScaled;
                    // The left side between the tip and the upper-left arc is not added as a line
                    // and forms from consecutive points.
                    ptArrowTopB = _TopScaled + iCornerRadiusArrowB;
                    ptArrowRightB = _LeftScaled;
                    ptArrowBottomB = _TopScaled + _HeightScaled - iArrowLengthB;
                    // The upper-left corner square; the arc is drawn from 270 to 360 degrees and
                    // continues the light edge.
                    rcArrowB = new Rectangle(_LeftScaled, _TopScaled,
                        iCornerRadiusArrowB * 2, iCornerRadiusArrowB * 2);
                    pthArrowB.Clear();
                    // The border copy moves left and up, and the focus copy moves right and down.
                    pthArrowB.AddArc(rcArrowB, 270, 90);
                    path.AddPointsWithOffset(pthArrowB.GetPoints(), 0, 0);
                    pathBorder.AddPointsWithOffset(pthArrowB.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
                    pathLight.AddPointsWithOffset(pthArrowB.GetPoints(), 0, 0);
                    pathFocus.AddPointsWithOffset(pthArrowB.GetPoints(), _ScaleX2, _ScaleY2);
                    //3
                    ptArrowLeftB = _LeftScaled + iCornerRadiusArrowB;
                    // The top run between the two arcs is added only to the light edge, which ends
                    // one radius short of the right edge.
                    ptArrowTopB = _TopScaled;
                    ptArrowRightB = _LeftScaled + _WidthScaled - iCornerRadiusArrowB;
                    ptArrowBottomB = _TopScaled;
                    // This ends the light edge where the dark edge's first arc begins.
                    pathLight.AddLine(ptArrowLeftB, ptArrowTopB, ptArrowRightB, ptArrowBottomB);
                    //3
                    path.CloseFigure();
                    // The fill, focus and border figures are closed.
                    pathFocus.CloseFigure();
                    pathBorder.CloseFigure();
                    break;
            }
        }

        /// <summary>
        /// Chooses the background and foreground for the current state and writes both through the
        /// ref parameters. Disabled wins over everything. When enabled, pressed with ChangeColor
        /// wins over focused with ChangeColor, which wins over the normal colors. Both results are
        /// always assigned, so the caller's previous values are never kept.
        /// </summary>
        public void DetermineColors(Color colorBackground, Color colorForeground, 
            bool bEnabled, Color colorDisabledBackground, Color colorDisabledForeground, 
            bool bPushed, ButtonSettings.PressedDisplay ePressedDisplay,
            Color colorPressedBackground, Color colorPressedForeground, 
            bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay,
            Color colorFocusedBackground, Color colorFocusedForeground,
            ref Color colorBackgroundResult, ref Color colorForegroundResult)
        {
            // A disabled button ignores the pressed and focused flags completely.
            if (bEnabled)
            {
                // Pressed colors apply only when the pressed display mode is ChangeColor. Other
                // modes, such as Sunken, fall through to the focus check.
                if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ChangeColor)
                {
                    colorBackgroundResult = colorPressedBackground;
                    colorForegroundResult = colorPressedForeground;
                }
                else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
                {
                    // This applies when the button is not pressed, or is pressed with a display
                    // mode other than ChangeColor.
                    colorBackgroundResult = colorFocusedBackground;
                    colorForegroundResult = colorFocusedForeground;
                }
                else
                {
                    // Normal colors are used when no state-specific display mode applies.
                    colorBackgroundResult = colorBackground;
                    colorForegroundResult = colorForeground;
                }
            }
            else
            {
                // Disabled colors are used whatever the pressed and focused flags say.
                colorBackgroundResult = colorDisabledBackground;
                colorForegroundResult = colorDisabledForeground;
            }
        }

        /// <summary>
        /// Paints the button onto graf using the paths built by BuildOutlinePaths on this same
        /// instance. It draws, in order, the body fill, edge or thick-focus lines, the border, an
        /// image chosen by state, the wrapped and aligned text, and a focus outline, so later
        /// layers cover earlier ones. The colors arrive as parameters, so state-based color choice
        /// happens before this call. The image strings must not be null, because their Length is
        /// read.
        /// </summary>
        public void DrawButton(Graphics graf,
            ButtonSettings.ButtonTypes eType, Color colorBackground, Color colorForeground,
            Color colorTopGradient, Color colorBottomGradient,
            Color colorBorder, int iBorderWidthScaled,
            bool bEnabled, bool bPushed, ButtonSettings.PressedDisplay ePressedDisplay,
            bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay,
            string strButtonImage, string strButtonPressedImage, string strButtonDisabledImage, string strButtonFocusedImage,
            int ImageHorzMargin, int ImageVertMargin, int ImageWidth, int ImageHeight,
            ITElement.ElementAlignment eImageAlignment,
            string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
            int TextHorzMargin, int TextVertMargin,
            ITElement.ElementAlignment eTextAlignment, string strButtonText,
            ITProgramCore Program,
            GraphicsPath path,
            GraphicsPath pathBorder,
            GraphicsPath pathLight,
            GraphicsPath pathDark,
            GraphicsPath pathFocus)
        {
            // Used only by the focus-rectangle step at the end, as the inverse of the background
            // color.
            Color ColorReversed;
            // The text clip area is taken from the fill outline's bounds.
            Rectangle clipBounds = path.GetBounds();
            // Adjust clipping area slightly for img with no transparency blending ok on all sides
            clipBounds.Inflate(1, 1);

            // The body is painted according to the button type. A type without a case here gets no
            // body fill, but the later layers still draw.
            switch (eType)
            {
                // Default and flat buttons share a solid fill. A fully transparent background
                // (alpha 0) skips the fill entirely.
                case ButtonSettings.ButtonTypes.DefaultButton:
                case ButtonSettings.ButtonTypes.FlatButton:
                    if (colorBackground.A != 0)
                    {
                        using (Brush br = new SolidBrush(colorBackground))
                        {
                            // Rectangles use FillRectangle on the stored bounds; every other shape
                            // is filled as a polygon through the fill path's points.
                            if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
                                graf.FillRectangle(br, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                            else
                                graf.FillPolygon(br, path.GetPoints());
                        }
                    }
                    break;

                // Raised buttons are always filled as a polygon, even for the rectangle shape;
                // their bevel is added later from the light and dark edges.
                case ButtonSettings.ButtonTypes.RaisedButton:
                    if (colorBackground.A != 0)
                    {
                        using (Brush br = new SolidBrush(colorBackground))
                        {
                            // path.GetPoints() includes the arc points copied in
                            // BuildOutlinePaths, so the polygon follows the rounded corners.
                            graf.FillPolygon(br, path.GetPoints());
                        }
                    }
                    break;

                // Chiseled fill: four stops from top to bottom. It goes from the top color to the
                // background at mid-height, jumps to the bottom color, then fades back to the
                // background. With top 0 and height 60 the stops are at 0, 30, 30 and 60.
                case ButtonSettings.ButtonTypes.ChiseledButton:
                    // The two stops at the same mid-height position create a hard colour step
                    // instead of a blend.
                    GradientFill.GradientPosition[] gepsChisel = new GradientFill.GradientPosition[4];
                    gepsChisel[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
                    gepsChisel[1] = new GradientFill.GradientPosition(_TopScaled + (_HeightScaled / 2), colorBackground);
                    gepsChisel[2] = new GradientFill.GradientPosition(_TopScaled + (_HeightScaled / 2), colorBottomGradient);
                    gepsChisel[3] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBackground);
                    Rectangle rcChisel = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    // The gradient is limited to the fill path's points within the stored bounds,
                    // so non-rectangular shapes keep their outline.
                    GradientFill.Fill(graf, rcChisel, path.GetPoints(), gepsChisel, GradientFill.FillDirection.TopToBottom);
                    break;

                // Gradient fill: top color to background at mid-height, then background to bottom
                // color. The duplicated middle stop has the same color on both sides, so no step
                // appears.
                case ButtonSettings.ButtonTypes.GradientButton:
                    GradientFill.GradientPosition[] gepsGradient = new GradientFill.GradientPosition[4];
                    gepsGradient[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
                    gepsGradient[1] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBackground);
                    gepsGradient[2] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBackground);
                    // With top 0 and height 60 the stops are at 0, 30, 30 and 60.
                    gepsGradient[3] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBottomGradient);
                    Rectangle rcGradient = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    GradientFill.Fill(graf, rcGradient, path.GetPoints(), gepsGradient, GradientFill.FillDirection.TopToBottom);
                    break;

                // Edge fill: short blends in the top and bottom sixths, with solid background
                // between. With top 0 and height 60 the stops are at 0, 10, 10, 50, 50 and 60.
                case ButtonSettings.ButtonTypes.EdgeButton:
                    GradientFill.GradientPosition[] gepsEdge = new GradientFill.GradientPosition[6];
                    gepsEdge[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
                    gepsEdge[1] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 6, colorBackground);
                    gepsEdge[2] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 6, colorBackground);
                    // 5 * _HeightScaled is computed before dividing, so the integer result is more
                    // accurate than 5 * (_HeightScaled / 6). With height 62 it gives 51, not 50.
                    gepsEdge[3] = new GradientFill.GradientPosition(_TopScaled + 5 * _HeightScaled / 6, colorBackground);
                    gepsEdge[4] = new GradientFill.GradientPosition(_TopScaled + 5 * _HeightScaled / 6, colorBackground);
                    gepsEdge[5] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBottomGradient);
                    Rectangle rcEdge = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    // Like the other gradients, the fill is bounded by the stored rectangle and
                    // the fill path's points.
                    GradientFill.Fill(graf, rcEdge, path.GetPoints(), gepsEdge, GradientFill.FillDirection.TopToBottom);
                    break;
            }

            // RaisedButton, focused with thick border
            if (eType == ButtonSettings.ButtonTypes.RaisedButton)
            {
                // Light and dark edge lines
                Color colorL = Color.FromArgb(196, 196, 196);
                // The light and dark bevel colors are fixed grays; the button's own colors have no
                // effect on them.
                Color colorD = Color.FromArgb(96, 96, 96);
                Color colorLight = colorL;
                Color colorDark = colorD;
                // A sunken press swaps the two colors, so the bevel appears pressed in.
                if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.Sunken)
                {
                    colorLight = colorD;
                    colorDark = colorL;
                }
                // The light and dark polylines are drawn open with DrawLines, matching how
                // BuildOutlinePaths left them unclosed.
                using (Pen penLight = new Pen(colorLight, _ScaleX1))
                {
                    graf.DrawLines(penLight, pathLight.GetPoints());
                }
                // The pen is one scaled unit wide, the same as the light pen.
                using (Pen penDark = new Pen(colorDark, _ScaleX1))
                {
                    graf.DrawLines(penDark, pathDark.GetPoints());
                }
            }
            else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ThickBorder)
            {
                // A thick-border focus is drawn with the border color over the edge positions. It
                // is not drawn for raised buttons, because the branch above takes them.
                using (Pen pen = new Pen(colorBorder, _ScaleX1))
                {
                    // Rectangles use DrawRectangle on the stored bounds; other shapes reuse the
                    // light and dark polylines as the focus outline.
                    if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
                        graf.DrawRectangle(pen, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    else
                    {
                        // Together the two polylines trace the whole perimeter.
                        graf.DrawLines(pen, pathLight.GetPoints());
                        graf.DrawLines(pen, pathDark.GetPoints());
                    }
                }
            }

            // Border
            if (iBorderWidthScaled > 0)
            {
                // The border pen uses the caller's scaled width. A width of 0 or less skips the
                // border.
                using (Pen pen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    // Rectangles use a drawn rectangle inset by half a unit; other shapes draw the
                    // border path as a polyline.
                    if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
                    {
                        // Example: if ScaleX(1) is 1, iHalfWidth is 0 and the rectangle is (left,
                        // top, width - 1, height - 1). If ScaleX(1) is 2, it is (left + 1, top +
                        // 1, width - 3, height - 3).
                        int iHalfWidth = _ScaleX1 / 2;
                        graf.DrawRectangle(pen,
                            _LeftScaled + iHalfWidth, _TopScaled + iHalfWidth,
                            _WidthScaled - _ScaleX1 - iHalfWidth, _HeightScaled - _ScaleY1 - iHalfWidth);
                    }
                    else
                        graf.DrawLines(pen, pathBorder.GetPoints());
                }
            }

            // Draw Image
            string strCurrentImage;
            // Image choice by priority: a pressed image when pressed, otherwise a disabled image
            // when disabled, otherwise a focused image when focused, otherwise the normal image.
            // An empty string for a state image means that state falls through to the next.
            strCurrentImage = strButtonImage;
            // Pressed is checked before enabled, so a pressed disabled button shows the pressed
            // image if one is set.
            if (bPushed && strButtonPressedImage.Length > 0)
                strCurrentImage = strButtonPressedImage;
            else if (!bEnabled && strButtonDisabledImage.Length > 0)
                strCurrentImage = strButtonDisabledImage;
            else if (bFocused && strButtonFocusedImage.Length > 0)
                strCurrentImage = strButtonFocusedImage;

            // The path is first converted with false, and with true only if that file is missing.
            // If neither file exists, no image is drawn and the text still is.
            string strFullPath = Program.ConvertPathToITBPath(strCurrentImage, false);
            if (!File.Exists(strFullPath))
            {
                // The second conversion runs only after the first result was not found on disk.
                strFullPath = Program.ConvertPathToITBPath(strCurrentImage, true);
            }
            // An empty image name takes the same route and is drawn only if the converted path
            // happens to exist.
            if (File.Exists(strFullPath))
            {
                // The bitmap is loaded only to read its natural size; the draw call below is given
                // the file path, not this object.
                using (System.Drawing.Image imgBitmap = new Bitmap(strFullPath))
                {
                    // Both coordinates start at 0 and every alignment case assigns them.
                    int iImageX = 0;
                    int iImageY = 0;
                    // Margins are clamped to 0 through 99 unscaled units before scaling. For
                    // example, 150 becomes 99 and -5 becomes 0.
                    int iMarginX = ImageHorzMargin;
                    if (iMarginX > 99) iMarginX = 99;
                    if (iMarginX < 0) iMarginX = 0;
                    // The vertical margin below is clamped and scaled the same way.
                    iMarginX = _Scale.ScaleX(iMarginX);
                    int iMarginY = ImageVertMargin;
                    if (iMarginY > 99) iMarginY = 99;
                    if (iMarginY < 0) iMarginY = 0;
                    iMarginY = _Scale.ScaleY(iMarginY);
                    // The default size is the bitmap's pixel size scaled. A positive ImageWidth or
                    // ImageHeight replaces the corresponding dimension.
                    int iWidth = _Scale.ScaleX(imgBitmap.Width);
                    int iHeight = _Scale.ScaleY(imgBitmap.Height);
                    // Zero or negative requested dimensions leave the bitmap's own size in place,
                    // each dimension separately.
                    if (ImageWidth > 0)
                        iWidth = _Scale.ScaleY(ImageWidth);
                    if (ImageHeight > 0)
                        iHeight = _Scale.ScaleY(ImageHeight);

                    // Left and right alignments use the horizontal margin from their side, upper
                    // and lower use the vertical margin, and centred axes ignore the margin.
                    // Example: width 100, image width 40, margin 5: left gives x 5, centre gives x
                    // 30, right gives x 55, each relative to the left edge.
                    switch (eImageAlignment)
                    {
                        case ITElement.ElementAlignment.UpperLeft:
                            iImageX = _LeftScaled + iMarginX;
                            iImageY = _TopScaled + iMarginY;
                            break;
                        case ITElement.ElementAlignment.UpperCenter:
                            // Centring uses integer division, so an odd leftover puts the extra
                            // pixel on the right.
                            iImageX = _LeftScaled + (_WidthScaled - iWidth) / 2;
                            iImageY = _TopScaled + iMarginY;
                            break;
                        case ITElement.ElementAlignment.UpperRight:
                            // Right alignment places the image's right edge one margin in from the
                            // button's right edge.
                            iImageX = _LeftScaled + ((_WidthScaled - iWidth) - iMarginX);
                            iImageY = _TopScaled + iMarginY;
                            break;
                        case ITElement.ElementAlignment.MiddleLeft:
                            iImageX = _LeftScaled + iMarginX;
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) / 2);
                            break;
                        // Any alignment value without its own case is treated as middle centre.
                        default:
                        case ITElement.ElementAlignment.MiddleCenter:
                            iImageX = _LeftScaled + (_WidthScaled - iWidth) / 2;
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) / 2);
                            break;
                        case ITElement.ElementAlignment.MiddleRight:
                            iImageX = _LeftScaled + ((_WidthScaled - iWidth) - iMarginX);
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) / 2);
                            break;
                        case ITElement.ElementAlignment.LowerLeft:
                            iImageX = _LeftScaled + iMarginX;
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) - iMarginY);
                            break;
                        case ITElement.ElementAlignment.LowerCenter:
                            iImageX = _LeftScaled + (_WidthScaled - iWidth) / 2;
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) - iMarginY);
                            break;
                        case ITElement.ElementAlignment.LowerRight:
                            iImageX = _LeftScaled + ((_WidthScaled - iWidth) - iMarginX);
                            iImageY = _TopScaled + ((_HeightScaled - iHeight) - iMarginY);
                            break;
                    }
                    // A sunken press nudges the image by one scaled unit right and one down,
                    // together with the text.
                    if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.Sunken)
                    {
                        iImageX += _ScaleX1;
                        iImageY += _ScaleX1;
                    }

                    // If no disabled image present, gray out the image
                    var DisabledTrans = false;
                    // A disabled button without its own disabled image has its normal image drawn
                    // in the greyed-out mode of DrawTransparentImage.
                    if (!bEnabled && strButtonDisabledImage.Length == 0)
                        DisabledTrans = true;

                    // use a special draw Image for transparency
                    DrawTransparentImage.DrawImage(graf, new Rectangle(iImageX, iImageY, iWidth, iHeight), strFullPath, 0, DisabledTrans);
                }
            }

            // Draw Text
            using (TextRenderCE txtRender = new TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth),
                FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                // Both text coordinates start at 0 and every alignment case assigns them.
                int iTextX = 0;
                int iTextY = 0;
                // Text margins are clamped to 0 through 99 unscaled units and then scaled, like
                // the image margins.
                int iMarginX = TextHorzMargin;
                if (iMarginX > 99) iMarginX = 99;
                if (iMarginX < 0) iMarginX = 0;
                iMarginX = _Scale.ScaleX(iMarginX);
                int iMarginY = TextVertMargin;
                if (iMarginY > 99) iMarginY = 99;
                if (iMarginY < 0) iMarginY = 0;
                iMarginY = _Scale.ScaleY(iMarginY);

                // SplitText fills in the overall text size and the list of lines, so these initial
                // values are replaced.
                Size szText = new Size();
                List<TextRenderCE.TextLine> lTextLines = new List<TextRenderCE.TextLine>();
                // The wrap width is the button width minus one horizontal margin only. With width
                // 100 and margin 5, lines wrap at 95 units.
                txtRender.SplitText(graf, _WidthScaled - iMarginX, strButtonText, out szText, out lTextLines);
                // The whole text block is positioned using its combined size, with the same margin
                // rules as the image. Example: width 100, block width 60: centre gives x 20 and
                // right with margin 5 gives x 35, relative to the left edge.
                switch (eTextAlignment)
                {
                    case ITElement.ElementAlignment.UpperLeft:
                        iTextX = _LeftScaled + iMarginX;
                        iTextY = _TopScaled + iMarginY;
                        break;
                    case ITElement.ElementAlignment.UpperCenter:
                        iTextX = _LeftScaled + (_WidthScaled - szText.Width) / 2;
                        iTextY = _TopScaled + iMarginY;
                        break;
                    case ITElement.ElementAlignment.UpperRight:
                        iTextX = _LeftScaled + ((_WidthScaled - szText.Width) - iMarginX);
                        iTextY = _TopScaled + iMarginY;
                        break;
                    case ITElement.ElementAlignment.MiddleLeft:
                        iTextX = _LeftScaled + iMarginX;
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) / 2);
                        break;
                    default:
                    case ITElement.ElementAlignment.MiddleCenter:
                        iTextX = _LeftScaled + (_WidthScaled - szText.Width) / 2;
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) / 2);
                        break;
                    case ITElement.ElementAlignment.MiddleRight:
                        iTextX = _LeftScaled + ((_WidthScaled - szText.Width) - iMarginX);
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) / 2);
                        break;
                    case ITElement.ElementAlignment.LowerLeft:
                        iTextX = _LeftScaled + iMarginX;
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) - iMarginY);
                        break;
                    case ITElement.ElementAlignment.LowerCenter:
                        iTextX = _LeftScaled + (_WidthScaled - szText.Width) / 2;
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) - iMarginY);
                        break;
                    case ITElement.ElementAlignment.LowerRight:
                        iTextX = _LeftScaled + ((_WidthScaled - szText.Width) - iMarginX);
                        iTextY = _TopScaled + ((_HeightScaled - szText.Height) - iMarginY);
                        break;
                }
                // A sunken press shifts the text block by one scaled unit right and down, matching
                // the image shift.
                if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.Sunken)
                {
                    iTextX += _ScaleX1;
                    iTextY += _ScaleX1;
                }
                // iY accumulates the heights of the lines already drawn, so each line sits
                // directly below the previous one.
                int iY = 0;
                int iX;
                // Each line is aligned within the block, not within the button: left lines start
                // at the block's left edge and centred lines are centred on the block's width.
                foreach (TextRenderCE.TextLine textLine in lTextLines)
                {
                    // Any alignment value without its own case falls to the centre case, matching
                    // the block placement above.
                    switch (eTextAlignment)
                    {
                        case ITElement.ElementAlignment.UpperLeft:
                        case ITElement.ElementAlignment.MiddleLeft:
                        case ITElement.ElementAlignment.LowerLeft:
                            iX = 0;
                            break;
                        // Any alignment value without its own case falls to the centre case,
                        // matching the block placement above.
                        default:
                        case ITElement.ElementAlignment.UpperCenter:
                        case ITElement.ElementAlignment.MiddleCenter:
                        case ITElement.ElementAlignment.LowerCenter:
                            // Example: block width 60, line width 40: the line is indented by 10.
                            iX = (szText.Width - textLine.TextSize.Width) / 2;
                            break;
                        case ITElement.ElementAlignment.UpperRight:
                        case ITElement.ElementAlignment.MiddleRight:
                        case ITElement.ElementAlignment.LowerRight:
                            // Right-aligned lines end at the block's right edge; a 40-wide line in
                            // a 60-wide block is indented by 20.
                            iX = (szText.Width - textLine.TextSize.Width);
                            break;
                    }

                    // Each line is drawn in the foreground passed in and clipped to the fill
                    // bounds grown by one pixel, so text running past the shape is cut off there.
                    txtRender.DrawText(graf, textLine.Text, iTextX + iX, iTextY + iY, colorForeground, clipBounds);
                    // The step is the height of the line just drawn, so lines of different heights
                    // stack without gaps.
                    iY += textLine.TextSize.Height;
                }
            }

            // Draw focus "rectangle"
            if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.Rectangle)
            {
                // The focus outline uses the RGB inverse of the background so it contrasts with
                // the fill. For example, background (10,200,255) gives (245,55,0). The alpha of
                // the result is fully opaque regardless of the background's alpha.
                ColorReversed = Color.FromArgb(255 - colorBackground.R, 255 - colorBackground.G, 255 - colorBackground.B);
                // The focus pen is one scaled unit wide.
                using (Pen pen = new Pen(ColorReversed, _ScaleX1))
                {
                    // Rectangles draw an inset rectangle; other shapes draw the focus path built
                    // by BuildOutlinePaths as a polyline.
                    if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
                    {
                        // Example at unit scale with width 100 and height 40: the rectangle is
                        // (left + 2, top + 2, 96, 36), which keeps it two units inside each edge.
                        int iHalfWidth = _ScaleX1 / 2;
                        graf.DrawRectangle(pen,
                            _LeftScaled + _ScaleX2, _TopScaled + _ScaleY2,
                            _WidthScaled - _ScaleX2 - _ScaleX2 - iHalfWidth, _HeightScaled - _ScaleY2 - _ScaleY2 - iHalfWidth);
                    }
                    else
                        graf.DrawLines(pen, pathFocus.GetPoints());
                }
            }
        }
    }
}
