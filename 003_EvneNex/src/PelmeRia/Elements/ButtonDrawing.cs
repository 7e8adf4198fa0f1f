/*
 * Builds and paints a GDI+ button face in one of the eight outline shapes the switch handles. A
 * ButtonDrawing is constructed with the button's position, size, shape, corner radius and
 * drop-shadow distance, and caches a set of scaled one- and two-unit offsets. BuildOutlinePaths
 * then appends six outlines to caller-supplied GraphicsPath objects: the fill shape, the border,
 * the light and dark edge lines, the focus outline and the drop shadow. DrawButton reads those
 * same paths and paints, in order, the background fill or gradient, the raised lines or a thick
 * focus border, the drop shadow, the border, an optional image, wrapped text and a focus
 * rectangle. DetermineColors is a separate helper that picks the background and foreground pair
 * for the enabled, pressed and focused states.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using PelmeRia.Elements;
using LandaTro;

namespace PelmeRia.Elements
{
	/// <summary>
	/// Holds one button's geometry. The shape cases in BuildOutlinePaths and the placement math in
	/// DrawButton both read the same fields, so both calls must be made on the same instance for
	/// the paths to line up with the fill, image and text.
	/// </summary>
	class ButtonDrawing
	{
		/// <summary>
		/// Supplies the ScaleX and ScaleY conversions used for the cached offsets, the focus insets
		/// of 3 and 5, the image size and margins, and the font size.
		/// </summary>
		ScaleFactor		_Scale;
		/// <summary>
		/// Origin and size of the button, stored as given and not passed through _Scale again. The
		/// four arrow cases in BuildOutlinePaths decrement the width and height fields, so these
		/// values can change after construction.
		/// </summary>
		int				_LeftScaled;
		int				_TopScaled;
		int				_WidthScaled;
		int				_HeightScaled;
		/// <summary>
		/// Selects the outline that BuildOutlinePaths builds. In DrawButton it also decides whether
		/// the Rectangle shortcuts (FillRectangle, DrawRectangle on the fields) are used instead of
		/// the path points.
		/// </summary>
		ButtonSettings.ButtonShapes				_Shape;
		/// <summary>
		/// Requested corner radius. Each rounded and arrow case clamps a local copy to half the
		/// height, then half the width, then at least 1, so this field itself never changes.
		/// </summary>
		int				_CornerRadiusScaled;
		/// <summary>
		/// Rounded-up half of the drop-shadow distance, used to push the shadow lines outward past
		/// the right and bottom edges.
		/// </summary>
		int				_HalfDropShadowDistance;
		//
		int				_ScaleX1;
		/// <summary>
		/// Scaled forms of +1, +2, -1 and -2, computed once here so the many per-path offsets below
		/// need no repeated calls. The minus values come from scaling -1 and -2 directly.
		/// </summary>
		int				_ScaleX2;
		int				_ScaleY1;
		int				_ScaleY2;
		int				_ScaleXMinus1;
		int				_ScaleYMinus1;
		int				_ScaleXMinus2;
		int				_ScaleYMinus2;

		/// <summary>
		/// Only stores the geometry and precomputes the offsets; no path exists until
		/// BuildOutlinePaths is called. DropShadowDistance is kept only as its rounded-up half.
		/// </summary>
		public ButtonDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled, ButtonSettings.ButtonShapes Shape, int CornerRadiusScaled, int DropShadowDistance)
		{
			_Scale = Scale;
			_LeftScaled = LeftScaled;
			_TopScaled = TopScaled;
			_WidthScaled = WidthScaled;
			_HeightScaled = HeightScaled;
			_Shape = Shape;
			_CornerRadiusScaled = CornerRadiusScaled;
			// A distance of 5 gives (5+1)/2 = 3, 4 gives 2, and 0 gives 0, so a zero distance adds
			// no outward offset to the shadow lines.
			_HalfDropShadowDistance = (DropShadowDistance + 1) / 2;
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
		/// Appends the outlines for _Shape to the paths passed in and never replaces them. Each
		/// must already be a constructed GraphicsPath, and anything it already holds stays ahead of
		/// the new figures; only the HalfCircle case clears pathDropShadow first. A _Shape value
		/// not listed in the switch leaves every path untouched. pathLight, pathDark and
		/// pathDropShadow are built as open polylines for DrawLines, while path, pathFocus and, in
		/// most cases, pathBorder are closed into figures.
		/// </summary>
		public void BuildOutlinePaths(ref GraphicsPath path, ref GraphicsPath pathBorder, ref GraphicsPath pathLight, ref GraphicsPath pathDark, ref GraphicsPath pathFocus, ref GraphicsPath pathDropShadow)
		{
			switch (_Shape)
			{
				// The fill is the exact field rectangle. The border rectangle starts one scaled
				// unit up and to the left and grows by the same amount, so its right and bottom
				// edges coincide with the fill's while its top and left edges sit outside it.
				case ButtonSettings.ButtonShapes.Rectangle:
					{
						path.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));
						pathBorder.AddRectangle(new Rectangle(_LeftScaled - _ScaleX1, _TopScaled - _ScaleY1, _WidthScaled + _ScaleX1, _HeightScaled + _ScaleY1));
						// The light line runs up the left edge from two scaled units above the
						// bottom, then across the top to two units short of the right edge. The
						// dark line starts at that corner, runs down the right side and back along
						// the bottom, so the two lines together trace the rectangle pulled in by
						// two units on the right and bottom.
						pathLight.AddLine(_LeftScaled, _TopScaled + _HeightScaled - _ScaleY2, _LeftScaled, _TopScaled);
						pathLight.AddLine(_LeftScaled, _TopScaled, _LeftScaled + _WidthScaled - _ScaleX2, _TopScaled);
						pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX2, _TopScaled, _LeftScaled + _WidthScaled - _ScaleX2, _TopScaled + _HeightScaled - _ScaleY2);
						pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX2, _TopScaled + _HeightScaled - _ScaleY2, _LeftScaled, _TopScaled + _HeightScaled - _ScaleY2);
						// The focus outline is inset by two scaled units on the left and top and
						// narrowed by ScaleX(5)/ScaleY(5). With a scale of 1, a 100-wide button
						// gets a focus rectangle from x+2 to x+97.
						pathFocus.AddRectangle(new Rectangle(_LeftScaled + _ScaleX2, _TopScaled + _ScaleY2, _WidthScaled - _Scale.ScaleX(5), _HeightScaled - _Scale.ScaleY(5)));
						// The shadow is an L along the right edge and then the bottom edge, each
						// shifted out by the half distance less one pixel. For example, a right
						// edge at 110 with half distance 3 puts the vertical line at x = 112.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance - 1, _TopScaled + _HalfDropShadowDistance, _LeftScaled + _WidthScaled + _HalfDropShadowDistance - 1, _TopScaled + _HeightScaled + _HalfDropShadowDistance - 1);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance - 1, _TopScaled + _HeightScaled + _HalfDropShadowDistance - 1, _LeftScaled + _HalfDropShadowDistance, _TopScaled + _HeightScaled + _HalfDropShadowDistance - 1);
					}
					break;
				case ButtonSettings.ButtonShapes.Rounded:
					{
						// Only the smaller cap takes effect. With a radius of 20, a height of 30
						// and a width of 100, the height cap gives 15 and the width cap leaves it
						// alone. A height of 1 gives 0, which the last check raises to 1, so every
						// arc box is at least 2 by 2.
						var CornerRadiusScaled = _CornerRadiusScaled;
						if (CornerRadiusScaled > ((_HeightScaled) / 2))
						{
							CornerRadiusScaled = (_HeightScaled) / 2;
						}
						if (CornerRadiusScaled > ((_WidthScaled) / 2))
						{
							CornerRadiusScaled = (_WidthScaled) / 2;
						}
						if (CornerRadiusScaled < 1)
						{
							CornerRadiusScaled = 1;
						}
						// Each corner is a 2r by 2r box set into a corner of the button. The
						// scratch path path1 holds one arc at a time, and its points are passed to
						// AddPointsWithOffset for each target path with that target's own offset
						// arguments; path itself gets none.
						var rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top right corner
						var path1 = new GraphicsPath();
						path1.AddArc(rect, 0, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						// Border offsets move each corner outward by one scaled unit, and focus
						// offsets move it inward by two (three vertically on the bottom corners),
						// so the three outlines stay nested.
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, _ScaleYMinus1);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _ScaleY2);
						rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom right corner
						// path1 is cleared before every new arc so that only the current corner's
						// points are copied.
						path1.Clear();
						path1.AddArc(rect, 90, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, 0);
						pathDark.AddPointsWithOffset(path1.GetPoints(), 0, _ScaleYMinus1);
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _Scale.ScaleY(-3));
						rect = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom left corner
						path1.Clear();
						path1.AddArc(rect, 180, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, 0);
						// pathLight starts on the left edge where the bottom-left rounding begins
						// (height minus radius), takes the top-left arc points, and ends where the
						// top-right rounding starts, giving an open line along the left and top
						// sides. pathDark collects the two right-hand corners and the bottom-left
						// arc for the opposite side.
						pathLight.AddPoint(_LeftScaled, _TopScaled + _HeightScaled - CornerRadiusScaled);
						pathDark.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _Scale.ScaleY(-3));
						rect = new Rectangle(_LeftScaled, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top left corner
						path1.Clear();
						path1.AddArc(rect, 270, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
						pathLight.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _ScaleY2);
						pathLight.AddPoint(_LeftScaled + _WidthScaled - CornerRadiusScaled, _TopScaled);
						// Closing the fill, focus and border figures joins the last corner back to
						// the first. The light and dark lines stay open because DrawButton draws
						// them with DrawLines.
						path.CloseFigure();
						pathFocus.CloseFigure();
						pathBorder.CloseFigure();
						// The shadow is a vertical line just outside the right side between the
						// two right-hand roundings. It continues with the bottom-right arc in a
						// box grown by the half distance and moved one pixel down and right, then
						// a line along the bottom back to the bottom-left rounding.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + CornerRadiusScaled, _LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + _HeightScaled - CornerRadiusScaled);
						rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2 + 1, _TopScaled + _HeightScaled - CornerRadiusScaled * 2 + 1, CornerRadiusScaled * 2 + _HalfDropShadowDistance, CornerRadiusScaled * 2 + _HalfDropShadowDistance); // bottom right corner
						pathDropShadow.AddArc(rect, 90, 90);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled - CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance, _LeftScaled + CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance);
					}
					break;
				case ButtonSettings.ButtonShapes.HalfCircle:
					{
						// The ends are half circles of radius height/2, capped at width/2 and kept
						// at least 1. When the width cap wins, the drawing height shrinks to the
						// diameter and moves down to stay centered: a height of 50 and a width of
						// 40 give radius 20, height 40 and a top 5 lower.
						var Height = _HeightScaled;
						var TopScaled = _TopScaled;
						var Radius = _HeightScaled / 2;
						if (Radius > ((_WidthScaled) / 2))
						{
							Radius = (_WidthScaled) / 2;
						}
						if (Radius < 1)
						{
							Radius = 1;
						}
						if (Height > Radius * 2)
						{
							Height = Radius * 2;
							TopScaled = _TopScaled + ((_HeightScaled - Height) / 2);
						}
						// The right cap's arc box sits flush with the right edge and the left
						// cap's box sits flush with the left edge, each box a full diameter square
						// at the centered top.
						var rect = new Rectangle(_LeftScaled + _WidthScaled - Radius * 2, TopScaled, Radius * 2, Radius * 2); // right half circle
						var path1 = new GraphicsPath();
						path1.Clear();
						path1.AddArc(rect, 0, 180);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints());
						// Each Inflate with negative scaled units shrinks the box by one unit on
						// every side. The focus arc is drawn in the box after both shrinks, two
						// scaled units in from the cap all round, while pathDark uses path1's
						// points shifted left.
						rect.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, 0);
						rect.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rect, 0, 180);
						// pathDark ends one radius in from the left edge on the bottom line, and
						// pathLight ends one radius in from the right edge on the top line, so
						// each line runs from one cap along a straight side.
						var CenterLeftScaled = _LeftScaled + Radius;
						var CenterTopScaled = TopScaled + Height;
						pathDark.AddPoint(CenterLeftScaled, CenterTopScaled);
						rect = new Rectangle(_LeftScaled, TopScaled + Height - Radius * 2, Radius * 2, Radius * 2); // left half circle
						path1.Clear();
						path1.AddArc(rect, 180, 180);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, 0);
						rect.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathLight.AddPointsWithOffset(path1.GetPoints());
						rect.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rect, 180, 180);
						CenterLeftScaled = _LeftScaled + _WidthScaled - Radius;
						CenterTopScaled = TopScaled;
						pathLight.AddPoint(CenterLeftScaled, CenterTopScaled);
						path.CloseFigure();
						pathFocus.CloseFigure();
						pathBorder.CloseFigure();
						// The shadow is the right cap's arc in a box grown by the half distance
						// and moved one pixel down and right, then a line along the bottom. That
						// line uses _TopScaled + _HeightScaled, the full layout height, not the
						// reduced drawing height.
						rect = new Rectangle(_LeftScaled + _WidthScaled - Radius * 2 + 1, TopScaled + 1, Radius * 2 + _HalfDropShadowDistance, Radius * 2 + _HalfDropShadowDistance);
						// Clearing here drops anything the caller already put in pathDropShadow,
						// and only for this shape.
						pathDropShadow.Clear();
						pathDropShadow.AddArc(rect, 0, 180);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled - Radius, _TopScaled + _HeightScaled + _HalfDropShadowDistance, _LeftScaled + Radius, _TopScaled + _HeightScaled + _HalfDropShadowDistance);
					}
					break;
				case ButtonSettings.ButtonShapes.Circle:
					{
						// The circle fits a square of side min(height, width) centered in the
						// button: a width of 100 and a height of 60 give a 60 square moved 20 to
						// the right.
						var Squared = _HeightScaled;
						if (Squared > _WidthScaled)
						{
							Squared = _WidthScaled;
						}
						var LeftScaled = _LeftScaled + ((_WidthScaled - Squared) / 2);
						var TopScaled = _TopScaled + ((_HeightScaled - Squared) / 2);
						var rect = new Rectangle(LeftScaled, TopScaled, Squared, Squared); // square
						path.AddCircle(rect);
						path.CloseFigure();
						// The border square grows by one scaled unit on each side. rect is then
						// rebuilt because Inflate changed it in place.
						rect.Inflate(_ScaleX1, _ScaleY1);
						pathBorder.AddCircle(rect);
						pathBorder.CloseFigure();
						rect = new Rectangle(LeftScaled, TopScaled, Squared, Squared); // square
						// GDI+ measures arc angles clockwise from the positive x axis, with y
						// pointing down. So 45 to 225 is the half from the lower right through the
						// bottom to the upper left (dark), and 225 to 405 is the opposite half
						// over the top (light).
						pathDark.AddArc(rect, 45, 180);
						pathLight.AddArc(rect, 225, 180);
						rect.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddCircle(rect);
						pathFocus.CloseFigure();
						// The shadow arc covers the same lower-right half as the dark line, in a
						// square moved one pixel down and right and grown by the half distance.
						rect = new Rectangle(LeftScaled + 1, TopScaled + 1, Squared + _HalfDropShadowDistance, Squared + _HalfDropShadowDistance);
						pathDropShadow.AddArc(rect, 45, 180);
					}
					break;
				case ButtonSettings.ButtonShapes.LeftArrow:
					{
						// These decrements change the fields themselves, not locals. DrawButton
						// then fills and places the image and text with the reduced size, and
						// every further call to this method on the same instance shrinks them by
						// one more. The other three arrow cases do the same.
						_WidthScaled--;
						_HeightScaled--;
						var CornerRadiusScaled = _CornerRadiusScaled;
						if (CornerRadiusScaled > ((_HeightScaled) / 2))
						{
							CornerRadiusScaled = (_HeightScaled) / 2;
						}
						if (CornerRadiusScaled > ((_WidthScaled) / 2))
						{
							CornerRadiusScaled = (_WidthScaled) / 2;
						}
						if (CornerRadiusScaled < 1)
						{
							CornerRadiusScaled = 1;
						}
						// The head depth is half the height, capped so that at least one corner
						// radius of body remains. With height 40, width 25 and radius 10 after the
						// decrement, the depth of 20 is capped to 25 - 10 = 15.
						var ArrowHeightScaled = _HeightScaled / 2;
						if (ArrowHeightScaled > (_WidthScaled - CornerRadiusScaled))
						{
							ArrowHeightScaled = _WidthScaled - CornerRadiusScaled;
						}
						// A is the tip at mid-height on the left edge, and B is where the upper
						// slant meets the top. Fill, border, light and focus all start with this
						// slant, with the border nudged outward and the focus nudged inward.
						int PointALeftScaled = _LeftScaled;						// A
						int PointATopScaled = _TopScaled + _HeightScaled / 2;
						int PointBLeftScaled = _LeftScaled + ArrowHeightScaled;	// B
						int PointBTopScaled = _TopScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled - _ScaleX1, PointATopScaled, PointBLeftScaled, PointBTopScaled - _ScaleY1);
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled + _ScaleX2, PointATopScaled, PointBLeftScaled, PointBTopScaled + _ScaleY2);
						PointALeftScaled = _LeftScaled + ArrowHeightScaled;				// B
						PointATopScaled = _TopScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled - CornerRadiusScaled;	// topright -= radius
						PointBTopScaled = _TopScaled;
						// The straight top edge is added only to pathBorder, one scaled unit above
						// the edge. path and pathFocus get no separate segment here; their next
						// points come from the corner arc.
						pathBorder.AddLine(PointALeftScaled, PointATopScaled - _ScaleY1, PointBLeftScaled, PointBTopScaled - _ScaleY1);
						pathLight.AddPoint(PointBLeftScaled, PointBTopScaled);
						var rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top right corner
						var path1 = new GraphicsPath();
						path1.Clear();
						path1.AddArc(rect, 0, 90);
						// The two right-hand arcs go into path, pathBorder, pathDark and
						// pathFocus. pathDark therefore covers the right side, and the light line
						// stops at the top edge.
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, 0);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _ScaleY2);
						PointALeftScaled = _LeftScaled + _WidthScaled;					// right
						PointATopScaled = _TopScaled + CornerRadiusScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled;
						PointBTopScaled = _TopScaled + _HeightScaled - CornerRadiusScaled;
						rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom right corner
						path1.Clear();
						path1.AddArc(rect, 90, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, 0);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _ScaleYMinus2);
						// The straight bottom edge runs from the bottom-right rounding back to the
						// base of the head. It is added only to pathBorder, one scaled unit below
						// the edge.
						PointALeftScaled = _LeftScaled + _WidthScaled - CornerRadiusScaled;			// A
						PointATopScaled = _TopScaled + _HeightScaled;
						PointBLeftScaled = _LeftScaled + ArrowHeightScaled;							// B
						PointBTopScaled = _TopScaled + _HeightScaled;
						pathBorder.AddLine(PointALeftScaled, PointATopScaled + _ScaleY1, PointBLeftScaled, PointBTopScaled + _ScaleY1);
						// The lower slant, from the base of the head back to the tip, finishes the
						// outline. pathDark takes it, so the light line covers the upper slant and
						// top while the dark line covers the right side and lower slant.
						PointALeftScaled = _LeftScaled + ArrowHeightScaled;				// B
						PointATopScaled = _TopScaled + _HeightScaled;
						PointBLeftScaled = _LeftScaled;
						PointBTopScaled = _TopScaled + _HeightScaled / 2;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled - _ScaleX1, PointATopScaled, PointBLeftScaled - _ScaleX1, PointBTopScaled);
						pathDark.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled, PointATopScaled - _ScaleY2, PointBLeftScaled + _ScaleX2, PointBTopScaled);
						path.CloseFigure();
						pathFocus.CloseFigure();
						pathBorder.CloseFigure();
						// The shadow runs down the right side between the two roundings, around
						// the bottom-right arc, and back along the bottom to where the head
						// begins. Each part is offset by the half distance plus one scaled unit.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + _ScaleX1, _TopScaled + CornerRadiusScaled, _LeftScaled + _WidthScaled + _HalfDropShadowDistance + _ScaleX1, _TopScaled + _HeightScaled - CornerRadiusScaled);
						rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2 + 1, _TopScaled + _HeightScaled - CornerRadiusScaled * 2 + 1, CornerRadiusScaled * 2 + _HalfDropShadowDistance, CornerRadiusScaled * 2 + _HalfDropShadowDistance); // bottom right corner
						pathDropShadow.AddArc(rect, 90, 90);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled - CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + _ScaleY1, _LeftScaled + ArrowHeightScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + _ScaleY1);
					}
					break;
				case ButtonSettings.ButtonShapes.RightArrow:
					{
						_WidthScaled--;
						_HeightScaled--;
						var CornerRadiusScaled = _CornerRadiusScaled;
						if (CornerRadiusScaled > ((_HeightScaled) / 2))
						{
							CornerRadiusScaled = (_HeightScaled) / 2;
						}
						if (CornerRadiusScaled > ((_WidthScaled) / 2))
						{
							CornerRadiusScaled = (_WidthScaled) / 2;
						}
						if (CornerRadiusScaled < 1)
						{
							CornerRadiusScaled = 1;
						}
						var ArrowHeightScaled = _HeightScaled / 2;
						if (ArrowHeightScaled > (_WidthScaled - CornerRadiusScaled))
						{
							ArrowHeightScaled = _WidthScaled - CornerRadiusScaled;
						}
						// The outline begins with the straight left side between the two left
						// roundings (border and light only). It continues with the top-left arc,
						// the top edge (border only), the upper slant to the tip at mid-height,
						// the lower slant, and the bottom-left arc.
						int PointALeftScaled = _LeftScaled;								// BL
						int PointATopScaled = _TopScaled + _HeightScaled - CornerRadiusScaled;
						int PointBLeftScaled = _LeftScaled;
						int PointBTopScaled = _TopScaled + CornerRadiusScaled;
						pathBorder.AddLine(PointALeftScaled - _ScaleX1, PointATopScaled, PointBLeftScaled - _ScaleX1, PointBTopScaled);
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						var rect = new Rectangle(_LeftScaled, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top left corner
						var path1 = new GraphicsPath();
						path1.Clear();
						path1.AddArc(rect, 270, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, 0);
						pathLight.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _ScaleY2);
						PointALeftScaled = _LeftScaled + CornerRadiusScaled;	// TL
						PointATopScaled = _TopScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled - ArrowHeightScaled;	// TR
						PointBTopScaled = _TopScaled;
						pathBorder.AddLine(PointALeftScaled, PointATopScaled - _ScaleY1, PointBLeftScaled, PointBTopScaled - _ScaleY1);
						PointALeftScaled = _LeftScaled + _WidthScaled - ArrowHeightScaled;	// TR
						PointATopScaled = _TopScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled;			// R
						PointBTopScaled = _TopScaled + _HeightScaled / 2;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled + _ScaleX1, PointATopScaled, PointBLeftScaled + _ScaleX1, PointBTopScaled);
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled - _ScaleX1, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled - _ScaleX1, PointATopScaled + _ScaleY2, PointBLeftScaled - _Scale.ScaleX(3), PointBTopScaled);
						PointALeftScaled = _LeftScaled + _WidthScaled;			// R
						// The lower slant starts one pixel below mid-height, so the two slants do
						// not share the tip point.
						PointATopScaled = _TopScaled + _HeightScaled / 2 + 1;
						PointBLeftScaled = _LeftScaled + _WidthScaled - ArrowHeightScaled;	// BR
						PointBTopScaled = _TopScaled + _HeightScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled + _ScaleX1, PointATopScaled, PointBLeftScaled + _ScaleX1, PointBTopScaled + _ScaleY1);
						pathDark.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled - _Scale.ScaleX(3), PointATopScaled, PointBLeftScaled - _ScaleX1, PointBTopScaled - _ScaleY2);
						PointALeftScaled = _LeftScaled + _WidthScaled - ArrowHeightScaled;	// BR
						PointATopScaled = _TopScaled + _HeightScaled;
						PointBLeftScaled = _LeftScaled + CornerRadiusScaled;	// BL
						PointBTopScaled = _TopScaled + _HeightScaled;
						rect = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom left corner
						path1.Clear();
						path1.AddArc(rect, 180, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, _ScaleY1);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _ScaleYMinus2);
						// Only path and pathFocus are closed in this case, and pathBorder stays an
						// open figure.
						path.CloseFigure();
						pathFocus.CloseFigure();
						// The shadow follows the lower slant from just right of the tip down to
						// the base of the head, then runs along the bottom to the bottom-left
						// rounding. All of it is shifted down by the half distance plus one.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + _HeightScaled / 2, _LeftScaled + _WidthScaled - ArrowHeightScaled + 1, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled - ArrowHeightScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1, _LeftScaled + CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1);
					}
					break;
				case ButtonSettings.ButtonShapes.TopArrow:
					{
						_WidthScaled--;
						_HeightScaled--;
						var CornerRadiusScaled = _CornerRadiusScaled;
						if (CornerRadiusScaled > ((_HeightScaled) / 2))
						{
							CornerRadiusScaled = (_HeightScaled) / 2;
						}
						if (CornerRadiusScaled > ((_WidthScaled) / 2))
						{
							CornerRadiusScaled = (_WidthScaled) / 2;
						}
						if (CornerRadiusScaled < 1)
						{
							CornerRadiusScaled = 1;
						}
						// For vertical arrows the head depth is half the width, capped at the
						// height minus the corner radius, and is measured down from the top.
						var ArrowHeightScaled = _WidthScaled / 2;
						if (ArrowHeightScaled > (_HeightScaled - CornerRadiusScaled))
						{
							ArrowHeightScaled = _HeightScaled - CornerRadiusScaled;
						}
						// The right slant starts one pixel right of the horizontal center, while
						// the left slant that closes the outline ends at the center itself.
						int PointALeftScaled = _LeftScaled + _WidthScaled / 2 + 1;								// TC
						int PointATopScaled = _TopScaled;
						int PointBLeftScaled = _LeftScaled + _WidthScaled;										// TR
						int PointBTopScaled = _TopScaled + ArrowHeightScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled + _ScaleX1, PointATopScaled, PointBLeftScaled + _ScaleX1, PointBTopScaled);
						pathDark.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled, PointATopScaled + _ScaleY2, PointBLeftScaled - _ScaleX2, PointBTopScaled + _ScaleY2);
						PointALeftScaled = _LeftScaled + _WidthScaled;											// TR
						PointATopScaled = _TopScaled + ArrowHeightScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled;											// BR
						PointBTopScaled = _TopScaled + _HeightScaled - CornerRadiusScaled;
						var rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom right corner
						var path1 = new GraphicsPath();
						path1.Clear();
						path1.AddArc(rect, 90, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, _ScaleY1);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _ScaleYMinus2);
						PointALeftScaled = _LeftScaled + _WidthScaled - CornerRadiusScaled;						// BR
						PointATopScaled = _TopScaled + _HeightScaled;
						PointBLeftScaled = _LeftScaled + CornerRadiusScaled;									// BL
						PointBTopScaled = _TopScaled + _HeightScaled;
						rect = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - CornerRadiusScaled * 2, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // bottom left corner
						path1.Clear();
						path1.AddArc(rect, 180, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, _ScaleY1);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _ScaleYMinus2);
						// pathLight begins on the left side just above the bottom-left rounding,
						// then follows the left slant to the tip. It covers the left side and left
						// slant, while pathDark covers the right slant and both bottom corners.
						PointALeftScaled = _LeftScaled;
						PointATopScaled = _TopScaled + _HeightScaled - CornerRadiusScaled;
						PointBLeftScaled = _LeftScaled;
						PointBTopScaled = _TopScaled + ArrowHeightScaled;
						pathLight.AddPoint(PointALeftScaled, PointATopScaled);
						PointALeftScaled = _LeftScaled;															// L
						PointATopScaled = _TopScaled + ArrowHeightScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled / 2;										// C
						PointBTopScaled = _TopScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled - _ScaleX1, PointATopScaled, PointBLeftScaled - _ScaleX1, PointBTopScaled);
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled + _ScaleX2, PointATopScaled + _ScaleY2, PointBLeftScaled, PointBTopScaled + _ScaleY2);
						path.CloseFigure();
						pathBorder.CloseFigure();
						pathFocus.CloseFigure();
						// The shadow runs down the right side from the base of the head to the
						// bottom-right rounding, around that corner, and along the bottom to the
						// bottom-left rounding.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + ArrowHeightScaled, _LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + _HeightScaled - CornerRadiusScaled);
						var rect1 = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2 + 1, _TopScaled + _HeightScaled - CornerRadiusScaled * 2 + 1, CornerRadiusScaled * 2 + _HalfDropShadowDistance, CornerRadiusScaled * 2 + _HalfDropShadowDistance); // bottom right corner
						pathDropShadow.AddArc(rect1, 90, 90);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled - CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1, _LeftScaled + CornerRadiusScaled, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1);
					}
					break;
				case ButtonSettings.ButtonShapes.BottomArrow:
					{
						_WidthScaled--;
						_HeightScaled--;
						var CornerRadiusScaled = _CornerRadiusScaled;
						if (CornerRadiusScaled > ((_HeightScaled) / 2))
						{
							CornerRadiusScaled = (_HeightScaled) / 2;
						}
						if (CornerRadiusScaled > ((_WidthScaled) / 2))
						{
							CornerRadiusScaled = (_WidthScaled) / 2;
						}
						if (CornerRadiusScaled < 1)
						{
							CornerRadiusScaled = 1;
						}
						var ArrowHeightScaled = _WidthScaled / 2;
						if (ArrowHeightScaled > (_HeightScaled - CornerRadiusScaled))
						{
							ArrowHeightScaled = _HeightScaled - CornerRadiusScaled;
						}
						// The outline starts at the top-right corner, goes down the right side
						// into the two lower slants that meet at the bottom tip, and returns up
						// the left side through the top-left corner. The straight top edge is
						// added to pathLight only.
						var rect = new Rectangle(_LeftScaled + _WidthScaled - CornerRadiusScaled * 2, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top right corner
						var path1 = new GraphicsPath();
						path1.Clear();
						path1.AddArc(rect, 0, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleX1, _ScaleYMinus1);
						pathDark.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus2, _ScaleY2);
						int PointALeftScaled = _LeftScaled + _WidthScaled;										// R
						int PointATopScaled = _TopScaled + CornerRadiusScaled;
						int PointBLeftScaled = _LeftScaled + _WidthScaled;
						int PointBTopScaled = _TopScaled + _HeightScaled - ArrowHeightScaled;
						PointALeftScaled = _LeftScaled + _WidthScaled;											// R
						PointATopScaled = _TopScaled + _HeightScaled - ArrowHeightScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled - _WidthScaled / 2;						// C
						PointBTopScaled = _TopScaled + _HeightScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled + _ScaleX1, PointATopScaled, PointBLeftScaled, PointBTopScaled + _ScaleY1);
						pathDark.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled - _ScaleX2, PointATopScaled - _ScaleY2, PointBLeftScaled, PointBTopScaled - _ScaleY2);
						// The left slant starts one pixel left of where the right slant ends, so
						// the two slants do not share the tip point.
						PointALeftScaled = _LeftScaled + _WidthScaled - _WidthScaled / 2 - 1;					// C
						PointATopScaled = _TopScaled + _HeightScaled;
						PointBLeftScaled = _LeftScaled;															// L
						PointBTopScaled = _TopScaled + _HeightScaled - ArrowHeightScaled;
						path.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathBorder.AddLine(PointALeftScaled, PointATopScaled + _ScaleY1, PointBLeftScaled - _ScaleX1, PointBTopScaled);
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						pathFocus.AddLine(PointALeftScaled, PointATopScaled - _ScaleY2, PointBLeftScaled + _ScaleX2, PointBTopScaled - _ScaleY2);
						PointALeftScaled = _LeftScaled;															// L
						PointATopScaled = _TopScaled + CornerRadiusScaled;
						PointBLeftScaled = _LeftScaled;
						PointBTopScaled = _TopScaled + _HeightScaled - ArrowHeightScaled;
						rect = new Rectangle(_LeftScaled, _TopScaled, CornerRadiusScaled * 2, CornerRadiusScaled * 2); // top left corner
						path1.Clear();
						path1.AddArc(rect, 270, 90);
						path.AddPointsWithOffset(path1.GetPoints());
						pathBorder.AddPointsWithOffset(path1.GetPoints(), _ScaleXMinus1, _ScaleYMinus1);
						pathLight.AddPointsWithOffset(path1.GetPoints());
						pathFocus.AddPointsWithOffset(path1.GetPoints(), _ScaleX2, _ScaleY2);
						PointALeftScaled = _LeftScaled + CornerRadiusScaled;	// TL
						PointATopScaled = _TopScaled;
						PointBLeftScaled = _LeftScaled + _WidthScaled - CornerRadiusScaled;	// TR
						PointBTopScaled = _TopScaled;
						pathLight.AddLine(PointALeftScaled, PointATopScaled, PointBLeftScaled, PointBTopScaled);
						path.CloseFigure();
						pathFocus.CloseFigure();
						pathBorder.CloseFigure();
						// The shadow is only the right side down to where the head starts, then
						// the right slant to the tip. Both parts are shifted out by the half
						// distance plus one.
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + CornerRadiusScaled, _LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + _HeightScaled - ArrowHeightScaled);
						pathDropShadow.AddLine(_LeftScaled + _WidthScaled + _HalfDropShadowDistance + 1, _TopScaled + _HeightScaled - ArrowHeightScaled, _LeftScaled + _WidthScaled - _WidthScaled / 2, _TopScaled + _HeightScaled + _HalfDropShadowDistance + 1);
					}
					break;
			}
		}

		/// <summary>
		/// A disabled button always gets the disabled pair, whatever its pressed or focused state.
		/// When enabled, a pressed button with ChangeColor beats a focused one with ChangeColor,
		/// and otherwise the normal pair is returned. Both results are assigned on every path, so
		/// the incoming values of the ref arguments are never read.
		/// </summary>
		public void DetermineColors(Color colorBackground, Color colorForeground, bool bEnabled, Color colorDisabledBackground, Color colorDisabledForeground, bool bPushed, ButtonSettings.PressedDisplay ePressedDisplay, Color colorPressedBackground, Color colorPressedForeground, bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay, Color colorFocusedBackground, Color colorFocusedForeground, ref Color colorBackgroundResult, ref Color colorForegroundResult)
		{
			if (bEnabled)
			{
				if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ChangeColor)
				{
					colorBackgroundResult = colorPressedBackground;
					colorForegroundResult = colorPressedForeground;
				}
				else
				if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
				{
					colorBackgroundResult = colorFocusedBackground;
					colorForegroundResult = colorFocusedForeground;
				}
				else
				{
					colorBackgroundResult = colorBackground;
					colorForegroundResult = colorForeground;
				}
			}
			else
			{
				colorBackgroundResult = colorDisabledBackground;
				colorForegroundResult = colorDisabledForeground;
			}
		}

		/// <summary>
		/// Paints in a fixed order so later layers cover earlier ones: fill, raised lines or thick
		/// focus border, drop shadow, border, image, text, focus rectangle. For shapes other than
		/// Rectangle it reads the points of the six paths, so BuildOutlinePaths must have filled
		/// them first on this same instance. The fill uses colorBackground and the text uses
		/// colorForeground exactly as passed; no state-based color choice happens here.
		/// </summary>
		public void DrawButton(Graphics graf, ButtonSettings.ButtonTypes eType, Color colorBackground, Color colorForeground, Color colorTopGradient, Color colorBottomGradient, Color colorBorder, int iBorderWidthScaled, Color colorDropShadow, int iDropShadowDistanceScaled, bool bEnabled, bool bPushed, ButtonSettings.PressedDisplay ePressedDisplay, bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay,
							 string strButtonImage, string strButtonPressedImage, string strButtonDisabledImage, string strButtonFocusedImage, int ImageHorzMargin, int ImageVertMargin, int ImageWidth, int ImageHeight, ITElement.ElementAlignment eImageAlignment, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, int TextHorzMargin, int TextVertMargin, ITElement.ElementAlignment eTextAlignment, string strButtonText, ITProgramCore Program,
							 GraphicsPath path, GraphicsPath pathBorder, GraphicsPath pathLight, GraphicsPath pathDark, GraphicsPath pathFocus, GraphicsPath pathDropShadow)
		{
			// inflate the bounds to take border width and shadows into account
			var Bounds = path.GetBounds();
			// The inflated path bounds are used only as the last argument of each DrawText call.
			Bounds.Inflate(1, 1);

			switch (eType)
			{
				case ButtonSettings.ButtonTypes.DefaultButton:
				case ButtonSettings.ButtonTypes.FlatButton:
					// A fully transparent background (alpha 0) skips the fill entirely. Rectangle
					// shapes use FillRectangle on the fields, and all other shapes fill the
					// polygon made of path's points.
					if (colorBackground.A != 0)
					{
						using (var brushBackground = new SolidBrush(colorBackground))
						{
							if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
							{
								graf.FillRectangle(brushBackground, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
							}
							else
							{
								graf.FillPolygon(brushBackground, path.GetPoints());
							}
						}
					}
					break;

				case ButtonSettings.ButtonTypes.RaisedButton:
					if (colorBackground.A != 0)
					{
						// just draw the shape, border and lines will make the rest
						using (var brushBackground = new SolidBrush(colorBackground))
						{
							// Raised buttons always fill the polygon, even for the Rectangle
							// shape.
							graf.FillPolygon(brushBackground, path.GetPoints());
						}
					}
					break;

				case ButtonSettings.ButtonTypes.ChiseledButton:
					{
						// gradient from the top to the middle
						var arrColor = new GradientFill.GradientPosition[4];
						// Two gradients meet with a hard step at mid-height. The top color fades
						// to the background at the middle; then the bottom gradient color starts
						// at that same position and fades back to the background at the bottom.
						// With a top of 10 and a height of 40, the stops are 10, 30, 30 and 50.
						arrColor[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
						arrColor[1] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBackground);
						arrColor[2] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBottomGradient);
						arrColor[3] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBackground);
						var rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
						GradientFill.Fill(graf, rect, path.GetPoints(), arrColor, GradientFill.FillDirection.TopToBottom);
					}
					break;

				case ButtonSettings.ButtonTypes.GradientButton:
					{
						// gradient from the top color to the background in the middle and on to the bottom color
						var arrColor = new GradientFill.GradientPosition[4];
						// Uses the same four positions as the chiseled case, but the middle two
						// are both the background, so the face runs smoothly from the top color
						// through the background to the bottom color.
						arrColor[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
						arrColor[1] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBackground);
						arrColor[2] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 2, colorBackground);
						arrColor[3] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBottomGradient);
						var rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
						GradientFill.Fill(graf, rect, path.GetPoints(), arrColor, GradientFill.FillDirection.TopToBottom);
					}
					break;

				case ButtonSettings.ButtonTypes.EdgeButton:
					{
						// draw a button with a 3 part gradient
						// fill it to the outside edge
						// show a sixth at the top, then 2 thirds in the middle, then another sixth at the bottom
						var arrColor = new GradientFill.GradientPosition[6];
						// With a top of 0 and a height of 60, the stops are 0, 10, 10, 50, 50 and
						// 60. Integer division floors the band edges, so a height of 50 puts them
						// at 8 and 41.
						arrColor[0] = new GradientFill.GradientPosition(_TopScaled, colorTopGradient);
						arrColor[1] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 6, colorBackground);
						arrColor[2] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled / 6, colorBackground);
						arrColor[3] = new GradientFill.GradientPosition(_TopScaled + (_HeightScaled * 5) / 6, colorBackground);
						arrColor[4] = new GradientFill.GradientPosition(_TopScaled + (_HeightScaled * 5) / 6, colorBackground);
						arrColor[5] = new GradientFill.GradientPosition(_TopScaled + _HeightScaled, colorBottomGradient);
						var rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
						GradientFill.Fill(graf, rect, path.GetPoints(), arrColor, GradientFill.FillDirection.TopToBottom);
					}
					break;
			}

			// draw the light and dark lines for raised buttons
			if (eType == ButtonSettings.ButtonTypes.RaisedButton)
			{
				// These gray shades are fixed and not taken from any parameter. A pressed button
				// with ReverseRaise swaps them, so the lit and shaded sides trade places.
				Color colorLight = Color.FromArgb(196, 196, 196);
				Color colorDark = Color.FromArgb(96, 96, 96);
				var colorLightResult = colorLight;
				var colorDarkResult = colorDark;
				if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ReverseRaise)
				{
					colorLightResult = colorDark;
					colorDarkResult = colorLight;
				}
				using (Pen pen = new Pen(colorLightResult, _ScaleX1))
				{
					graf.DrawLines(pen, pathLight.GetPoints());
				}
				using (Pen pen = new Pen(colorDarkResult, _ScaleX1))
				{
					graf.DrawLines(pen, pathDark.GetPoints());
				}
			}
				// draw a thick border
			else
			if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ThickBorder)
			{
				using (Pen pen = new Pen(colorBorder, _ScaleX1))
				{
					if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
					{
						graf.DrawRectangle(pen, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
					}
					else
					{
						graf.DrawLines(pen, pathLight.GetPoints());
						graf.DrawLines(pen, pathDark.GetPoints());
					}
				}
			}

			// The pen is the full distance wide, while BuildOutlinePaths moved the lines out by
			// half the constructor's distance. When both distances are equal, the centered stroke
			// reaches from about the shape's edge to the full distance outside it.
			if (iDropShadowDistanceScaled > 0)
			{
				using (Pen pen = new Pen(colorDropShadow, iDropShadowDistanceScaled))
				{
					graf.DrawLines(pen, pathDropShadow.GetPoints());
				}
			}

			// draw the border last
			// that way it can be plainly visible (ie the raised button light and dark lines will not overwrite it)
			if (iBorderWidthScaled > 0)
			{
				using (Pen pen = new Pen(colorBorder, iBorderWidthScaled))
				{
					if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
					{
						// xx is half a scaled unit, rounded down. With _ScaleX1 of 2, the border
						// rectangle starts 1 pixel in and is 3 pixels narrower than the field
						// width.
						int xx = _ScaleX1 / 2;
						graf.DrawRectangle(pen, _LeftScaled + xx, _TopScaled + xx, _WidthScaled - _ScaleX1 - xx, _HeightScaled - _ScaleY1 - xx);
					}
					else
					{
						graf.DrawLines(pen, pathBorder.GetPoints());
					}
				}
			}

			// determine whether to draw an image
			string strButtonImagePath = strButtonImage;
			// The image is chosen in the order pressed, then disabled, then focused, each only if
			// its string is non-empty; otherwise the normal image is used. Any image string read
			// here must not be null, since its Length is taken.
			if (bPushed && strButtonPressedImage.Length > 0)
			{
				strButtonImagePath = strButtonPressedImage;
			}
			else
			if (!bEnabled && strButtonDisabledImage.Length > 0)
			{
				strButtonImagePath = strButtonDisabledImage;
			}
			else
			if (bFocused && strButtonFocusedImage.Length > 0)
			{
				strButtonImagePath = strButtonFocusedImage;
			}
			// draw the image
			var strPath = Program.ConvertPathToITBPath(strButtonImagePath, false);
			if (!File.Exists(strPath))
			{
				strPath = Program.ConvertPathToITBPath(strButtonImagePath, true);
			}
			if (File.Exists(strPath))
			{
				using (var img = new Bitmap(strPath))
				{
					int LeftScaled = 0;
					int TopScaled = 0;
					int ImgHorzMargin = ImageHorzMargin;
					// Margins are clamped to the range 0 to 99 before scaling, so 150 becomes 99
					// and -5 becomes 0.
					if (ImgHorzMargin > 99)
					{
						ImgHorzMargin = 99;
					}
					if (ImgHorzMargin < 0)
					{
						ImgHorzMargin = 0;
					}
					ImgHorzMargin = _Scale.ScaleX(ImgHorzMargin);
					int ImgVertMargin = ImageVertMargin;
					if (ImgVertMargin > 99)
					{
						ImgVertMargin = 99;
					}
					if (ImgVertMargin < 0)
					{
						ImgVertMargin = 0;
					}
					ImgVertMargin = _Scale.ScaleY(ImgVertMargin);
					// The image's own pixel size is scaled unless ImageWidth or ImageHeight is
					// positive, in which case that value is scaled instead. Width and height are
					// chosen independently, so the aspect ratio is not preserved.
					int iImgWidth = _Scale.ScaleX(img.Width);
					int iImgHeight = _Scale.ScaleY(img.Height);
					if (ImageWidth > 0)
					{
						iImgWidth = _Scale.ScaleX(ImageWidth);
					}
					if (ImageHeight > 0)
					{
						iImgHeight = _Scale.ScaleY(ImageHeight);
					}
					// Center alignments ignore the margin on that axis, while Right and Lower
					// alignments subtract it from the far edge. For a button at left 10, 100 wide,
					// with a 40-wide image and a margin of 5, Center gives x 40 and Right gives 10
					// + 60 - 5 = 65. Alignment values not listed fall through to MiddleCenter.
					switch (eImageAlignment)
					{
						case ITElement.ElementAlignment.UpperLeft:
							{
								LeftScaled = _LeftScaled + ImgHorzMargin;
								TopScaled = _TopScaled + ImgVertMargin;
							}
							break;
						case ITElement.ElementAlignment.UpperCenter:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) / 2;
								TopScaled = _TopScaled + ImgVertMargin;
							}
							break;
						case ITElement.ElementAlignment.UpperRight:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) - ImgHorzMargin;
								TopScaled = _TopScaled + ImgVertMargin;
							}
							break;
						case ITElement.ElementAlignment.MiddleLeft:
							{
								LeftScaled = _LeftScaled + ImgHorzMargin;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) / 2;
							}
							break;
						case ITElement.ElementAlignment.MiddleCenter:
						default:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) / 2;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) / 2;
							}
							break;
						case ITElement.ElementAlignment.MiddleRight:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) - ImgHorzMargin;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) / 2;
							}
							break;
						case ITElement.ElementAlignment.LowerLeft:
							{
								LeftScaled = _LeftScaled + ImgHorzMargin;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) - ImgVertMargin;
							}
							break;
						case ITElement.ElementAlignment.LowerCenter:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) / 2;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) - ImgVertMargin;
							}
							break;
						case ITElement.ElementAlignment.LowerRight:
							{
								LeftScaled = _LeftScaled + (_WidthScaled - iImgWidth) - ImgHorzMargin;
								TopScaled = _TopScaled + (_HeightScaled - iImgHeight) - ImgVertMargin;
							}
							break;
					}
					// A pressed ReverseRaise button adds _ScaleX1 to both image offsets, and the
					// text below gets the same shift.
					if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ReverseRaise)
					{
						LeftScaled += _ScaleX1;
						TopScaled += _ScaleX1;
					}
					// A disabled button with no disabled image of its own draws the chosen image
					// with the inverse flag set.
					var bDrawInverse = false;
					if (!bEnabled && strButtonDisabledImage.Length == 0)
					{
						bDrawInverse = true;
					}
					DrawTransparentImage.DrawImage(graf, new Rectangle(LeftScaled, TopScaled, iImgWidth, iImgHeight), strPath, 0, bDrawInverse);
				}
			}

			// draw the text on the button
			using (var render = new TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
			{
				// Font height and width are scaled separately by Y and X. The text margins are
				// clamped and scaled the same way as the image margins.
				var iLeftScaled = 0;
				var iTopScaled = 0;
				var iTextHorzMargin = TextHorzMargin;
				if (iTextHorzMargin > 99)
				{
					iTextHorzMargin = 99;
				}
				if (iTextHorzMargin < 0)
				{
					iTextHorzMargin = 0;
				}
				iTextHorzMargin = _Scale.ScaleX(iTextHorzMargin);
				var iTextVertMargin = TextVertMargin;
				if (iTextVertMargin > 99)
				{
					iTextVertMargin = 99;
				}
				if (iTextVertMargin < 0)
				{
					iTextVertMargin = 0;
				}
				iTextVertMargin = _Scale.ScaleY(iTextVertMargin);
				var CalcTextSize = new Size();
				var TextLineArray = new List<TextRenderCE.TextLine>();
				// Wraps the text to the width left after one horizontal margin and to the full
				// height. It returns the lines, and the block size in CalcTextSize that positions
				// the whole block; both out values replace the initial ones.
				render.SplitText(graf, _WidthScaled - iTextHorzMargin, _HeightScaled, strButtonText, out CalcTextSize, out TextLineArray);
				// Block placement mirrors the image placement: the whole block is positioned using
				// CalcTextSize, and then each line is offset inside it.
				switch (eTextAlignment)
				{
					case ITElement.ElementAlignment.UpperLeft:
						{
							iLeftScaled = _LeftScaled + iTextHorzMargin;
							iTopScaled = _TopScaled + iTextVertMargin;
						}
						break;
					case ITElement.ElementAlignment.UpperCenter:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) / 2;
							iTopScaled = _TopScaled + iTextVertMargin;
						}
						break;
					case ITElement.ElementAlignment.UpperRight:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) - iTextHorzMargin;
							iTopScaled = _TopScaled + iTextVertMargin;
						}
						break;
					case ITElement.ElementAlignment.MiddleLeft:
						{
							iLeftScaled = _LeftScaled + iTextHorzMargin;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) / 2;
						}
						break;
					case ITElement.ElementAlignment.MiddleCenter:
					default:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) / 2;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) / 2;
						}
						break;
					case ITElement.ElementAlignment.MiddleRight:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) - iTextHorzMargin;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) / 2;
						}
						break;
					case ITElement.ElementAlignment.LowerLeft:
						{
							iLeftScaled = _LeftScaled + iTextHorzMargin;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) - iTextVertMargin;
						}
						break;
					case ITElement.ElementAlignment.LowerCenter:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) / 2;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) - iTextVertMargin;
						}
						break;
					case ITElement.ElementAlignment.LowerRight:
						{
							iLeftScaled = _LeftScaled + (_WidthScaled - CalcTextSize.Width) - iTextHorzMargin;
							iTopScaled = _TopScaled + (_HeightScaled - CalcTextSize.Height) - iTextVertMargin;
						}
						break;
				}
				if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ReverseRaise)
				{
					iLeftScaled += _ScaleX1;
					iTopScaled += _ScaleX1;
				}
				// Lines are stacked downward by each line's own height. Inside the block,
				// left-aligned lines start at 0, right-aligned lines at the block width minus the
				// line width, and centered lines at half of that; a block of 80 and a line of 50
				// give 30 or 15.
				var iTop = 0;
				foreach (TextRenderCE.TextLine textline in TextLineArray)
				{
					var iLeft = 0;
					switch (eTextAlignment)
					{
						case ITElement.ElementAlignment.UpperLeft:
						case ITElement.ElementAlignment.MiddleLeft:
						case ITElement.ElementAlignment.LowerLeft:
							iLeft = 0;
							break;
						case ITElement.ElementAlignment.UpperCenter:
						case ITElement.ElementAlignment.MiddleCenter:
						case ITElement.ElementAlignment.LowerCenter:
						default:
							iLeft = (CalcTextSize.Width - textline.TextSize.Width) / 2;
							break;
						case ITElement.ElementAlignment.UpperRight:
						case ITElement.ElementAlignment.MiddleRight:
						case ITElement.ElementAlignment.LowerRight:
							iLeft = CalcTextSize.Width - textline.TextSize.Width;
							break;
					}
					render.DrawText(graf, textline.Text, iLeftScaled + iLeft, iTopScaled + iTop, colorForeground, Bounds);
					iTop += textline.TextSize.Height;
				}
			}

			// draw a compatible reverse color focus rectangle inside
			if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.Rectangle)
			{
				// The pen color inverts each RGB channel of colorBackground and is fully opaque,
				// so a background of (200, 100, 0) gives (55, 155, 255).
				var ForeColor = Color.FromArgb(255 - colorBackground.R, 255 - colorBackground.G, 255 - colorBackground.B);
				using (Pen pen = new Pen(ForeColor, _ScaleX1))
				{
					if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
					{
						int xx = _ScaleX1 / 2;
						// The focus rectangle is inset two scaled units from each side and
						// shortened by xx. With scale units of 1 and 2 (xx of 0), a 100-wide
						// button gets a rectangle from x+2 to x+98.
						graf.DrawRectangle(pen, _LeftScaled + _ScaleX2, _TopScaled + _ScaleY2, _WidthScaled - _ScaleX2 - _ScaleX2 - xx, _HeightScaled - _ScaleY2 - _ScaleY2 - xx);
					}
					else
					{
						graf.DrawLines(pen, pathFocus.GetPoints());
					}
				}
			}
		}
	}
}
