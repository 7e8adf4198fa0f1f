/*
 * Builds GDI+ outline paths for a button of one of several shapes and then paints the button from
 * them. The constructor stores the scaled bounds, the shape, the corner radius and half the shadow
 * distance, and precomputes small scaled offsets that both steps share. BuildOutlinePaths appends
 * figures to five paths the caller supplies: the outline, a light inset edge, a dark inset edge, a
 * focus outline set further in, and a shadow edge shifted down and right. DetermineColors picks a
 * background and foreground pair from the enabled, pushed and focused state. DrawButton paints
 * fill, edges, shadow, border, image, text and focus outline in that order, so each layer covers
 * the ones before it.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

using VeldeZo;

namespace PelmeRia.Elements {
	/// <summary>
	/// Geometry is fixed when the instance is built, because no member changes these fields
	/// afterwards. Path building and painting both read them, so a button that moves or resizes
	/// needs a new instance to keep its paths and fills lined up.
	/// </summary>
	internal class ButtonDrawing {
		/// <summary>
		/// Converts unscaled pixel counts to device units, separately for X and Y. It is used for
		/// the inset offsets, the image and text margins, the image size and the font size.
		/// </summary>
		NorsaTec.ScaleFactor _Scale;
		/// <summary>
		/// Position and size arrive already scaled and are used as they are, with no further
		/// scaling.
		/// </summary>
		int _LeftScaled;
		int _TopScaled;
		int _WidthScaled;
		int _HeightScaled;
		/// <summary>
		/// Selects the branch in BuildOutlinePaths. DrawButton also checks it so that it can use
		/// FillRectangle and DrawRectangle instead of the path for the Rectangle shape.
		/// </summary>
		EvneNex.Elements.ButtonSettings.ButtonShapes _Shape;
		/// <summary>
		/// This is the requested radius. Each shape branch clamps its own local copy and never
		/// changes this field.
		/// </summary>
		int _CornerRadiusScaled;
		/// <summary>
		/// Half the shadow distance, rounded up. The shadow path is moved out by this amount, while
		/// DrawButton strokes that path with a pen as wide as the full distance.
		/// </summary>
		int _HalfDropShadowDistance;
		/// <summary>
		/// These offsets are reused as path insets, as pen widths and as the one-unit shift applied
		/// to a pressed image and its text.
		/// </summary>
		int _ScaleX1;
		int _ScaleX2;
		int _ScaleY1;
		int _ScaleY2;
		/// <summary>
		/// The negative offsets are scaled on their own instead of negating the positive ones, and
		/// they are passed directly to Offset and Inflate.
		/// </summary>
		int _ScaleXMinus1;
		int _ScaleYMinus1;
		/// <summary>
		/// The constructor only stores values and precomputes offsets. It draws nothing and does
		/// not check the sizes; clamping happens later, inside each shape branch.
		/// </summary>
		public ButtonDrawing(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled, EvneNex.Elements.ButtonSettings.ButtonShapes Shape, int CornerRadiusScaled, int DropShadowDistance) {
			_Scale = Scale;
			_LeftScaled = LeftScaled;
			_TopScaled = TopScaled;
			_WidthScaled = WidthScaled;
			_HeightScaled = HeightScaled;
			_Shape = Shape;
			_CornerRadiusScaled = CornerRadiusScaled;
			// Worked values: 5 gives 3, 4 gives 2, 1 gives 1 and 0 gives 0.
			_HalfDropShadowDistance = (DropShadowDistance + 1) / 2;
			// The one- and two-pixel offsets are scaled once here so every shape insets its
			// highlight and focus paths by the same amounts.
			_ScaleX1 = _Scale.ScaleX(1);
			_ScaleX2 = _Scale.ScaleX(2);
			_ScaleY1 = _Scale.ScaleY(1);
			_ScaleY2 = _Scale.ScaleY(2);
			_ScaleXMinus1 = _Scale.ScaleX(-1);
			_ScaleYMinus1 = _Scale.ScaleY(-1);
		}
		/// <summary>
		/// Appends the figures for _Shape to the five paths it is given and never clears or
		/// replaces them. Paths that already hold figures therefore keep them, and the new figures
		/// are added after them. Not every shape writes to every path; for example, shadows appear
		/// only on right and lower edges. A shape value with no case leaves all five paths empty.
		/// </summary>
		public void BuildOutlinePaths(
				ref GraphicsPath path,
				ref GraphicsPath pathLight,
				ref GraphicsPath pathDark,
				ref GraphicsPath pathFocus,
				ref GraphicsPath pathDropShadow
				) {
			// Each shape is traced clockwise. Each arc or line is appended in the same order to
			// the outline and its inset copies, so every path stays one connected figure.
			switch (_Shape) {
				// A shape with no case adds nothing, so DrawButton receives an empty outline and
				// empty edges.
				default:
					break;
				case EvneNex.Elements.ButtonSettings.ButtonShapes.Rectangle:
					// The outline is the box itself. The light edge runs up the left side and
					// across the top, and the dark edge runs down the right side and across the
					// bottom, each one scaled pixel inside. Example at scale 1 with left 10, top
					// 20, width 100 and height 40: the light edge goes from (11,59) to (11,21) to
					// (109,21).
					path.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));
					pathLight.AddLine(_LeftScaled + _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1, _LeftScaled + _ScaleX1, _TopScaled + _ScaleY1);
					pathLight.AddLine(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _ScaleY1);
					pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _ScaleY1, _LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1);
					pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1, _LeftScaled + _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1);
					// The focus rectangle sits two scaled pixels in on each side. At scale 1 with
					// left 10 and width 100, it spans x 12 to 108, two pixels short of the right
					// edge at 110.
					pathFocus.AddRectangle(new Rectangle(_LeftScaled + _ScaleX2, _TopScaled + _ScaleY2, _WidthScaled - _Scale.ScaleX(4), _HeightScaled - _Scale.ScaleY(4)));
					// Only the right and bottom edges get a shadow. It is the dark edge moved by
					// half the shadow distance both right and down.
					pathDropShadow.AddLine(_LeftScaled + _WidthScaled - _ScaleX1 + _HalfDropShadowDistance, _TopScaled + _ScaleY1 + _HalfDropShadowDistance, _LeftScaled + _WidthScaled - _ScaleX1 + _HalfDropShadowDistance, _TopScaled + _HeightScaled - _ScaleY1 + _HalfDropShadowDistance);
					pathDropShadow.AddLine(_LeftScaled + _WidthScaled - _ScaleX1 + _HalfDropShadowDistance, _TopScaled + _HeightScaled - _ScaleY1 + _HalfDropShadowDistance, _LeftScaled + _ScaleX1 + _HalfDropShadowDistance, _TopScaled + _HeightScaled - _ScaleY1 + _HalfDropShadowDistance);
					break;
				case EvneNex.Elements.ButtonSettings.ButtonShapes.Rounded: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// The radius is raised to at least 1 and limited to half the height and
						// half the width, so the two arcs on one side cannot overlap. Example: a
						// request of 30 with height 40 and width 100 becomes 20, and a request of
						// 0 becomes 1.
						int cornerRadius = _CornerRadiusScaled;
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						if (cornerRadius > _HeightScaled / 2) {
							cornerRadius = _HeightScaled / 2;
						}
						if (cornerRadius > _WidthScaled / 2) {
							cornerRadius = _WidthScaled / 2;
						}
						// This second check is needed because the halving above can bring the
						// radius back to 0. For example, a height of 1 gives 1 / 2 = 0.
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						// Top-right corner: a box of side 2r set against the top and right edges,
						// with an arc that starts at 270° (top) and sweeps 90° clockwise to 0°
						// (right). GDI+ angles grow clockwise because y points down.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 270, 90);
						// Offset moves the rectangle in place, so the second call moves it
						// further. The dark edge is one scaled pixel left and down from the
						// outline, and the focus path is two.
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathDark.AddArc(rectangle, 270, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathFocus.AddArc(rectangle, 270, 90);
						// The right edge runs between the two right-hand corner arcs. Its inset
						// copies pull in by one and two scaled pixels at both ends.
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						// The shadow's right edge is the outline's right edge moved down and right
						// by half the shadow distance.
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						// Bottom-right corner, from 0° to 90°. Its inset copies move left and up.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 0, 90);
						// The shadow corner uses its own box of the same size, moved down and
						// right by half the shadow distance.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2 + _HalfDropShadowDistance, _TopScaled + _HeightScaled - cornerRadius * 2 + _HalfDropShadowDistance, cornerRadius * 2, cornerRadius * 2);
						pathDropShadow.AddArc(rectangle, 0, 90);
						// Bottom edge. The dark and focus copies are raised and shortened at both
						// ends.
						x = _LeftScaled + cornerRadius;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x + _ScaleX1, y - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						// The bottom-left corner still belongs to the dark edge, so the dark edge
						// ends at the left side, where the light edge begins.
						rectangle = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 90, 90);
						// From the left edge onward, the inset copies go to the light path. No
						// shadow is added on the left or the top.
						x = _LeftScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);
						// Top-left corner, from 180° to 270°, moved right and down for the light
						// and focus copies.
						rectangle = new Rectangle(_LeftScaled, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathLight.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathFocus.AddArc(rectangle, 180, 90);
						// The top edge brings the trace back toward the top-right arc where the
						// outline began.
						x = _LeftScaled + cornerRadius;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						// Only the outline and the focus path are closed, because they are
						// complete shapes. The light, dark and shadow paths stay open strokes;
						// closing them would add a line from their last point back to their first.
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.HalfCircle: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// The radius is half the height, limited to half the width and raised to
						// at least 1. If the height is larger than the diameter, the shape shrinks
						// to the diameter and is centred vertically. Example with width 40, height
						// 100 and top 0: radius 20, adjustedHeight 40, topOffset 30.
						int adjustedHeight = _HeightScaled;
						int topOffset = _TopScaled;
						int radius = _HeightScaled / 2;
						if (radius > _WidthScaled / 2) {
							radius = _WidthScaled / 2;
						}
						if (radius < 1) {
							radius = 1;
						}
						if (adjustedHeight > radius * 2) {
							adjustedHeight = radius * 2;
							topOffset = _TopScaled + (_HeightScaled - adjustedHeight) / 2;
						}
						// Right cap: a box of full shape height at the right end, with an arc from
						// 270° sweeping 180° through 0° to 90°, which covers the top, the right
						// and the bottom of the cap.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - radius * 2, topOffset, radius * 2, radius * 2);
						path.AddArc(rectangle, 270, 180);
						rectangle.Offset(0, 0);
						// A negative Inflate shrinks the box on both sides around its centre.
						// The end caps therefore move in by one, then two, scaled pixels without
						// drifting sideways.
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 270, 180);
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 270, 180);
						// This shadow box is enlarged by half the shadow distance instead of being
						// moved. Bridator arc bulges down and right from the same top-left corner.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - radius * 2, topOffset, radius * 2 + _HalfDropShadowDistance, radius * 2 + _HalfDropShadowDistance);
						pathDropShadow.AddArc(rectangle, 270, 180);
						// Bottom straight edge between the two caps. Its dark and focus copies are
						// raised and extended outward by one and two scaled pixels at each end.
						x = _LeftScaled + radius;
						y = topOffset + adjustedHeight;
						x2 = _LeftScaled + _WidthScaled - radius;
						y2 = topOffset + adjustedHeight;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y - _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						// Left cap, from 90° sweeping 180° to 270°, which covers the bottom, the
						// left and the top. It belongs to the light edge, and it gets no shadow.
						rectangle = new Rectangle(_LeftScaled, topOffset + adjustedHeight - radius * 2, radius * 2, radius * 2);
						path.AddArc(rectangle, 90, 180);
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathLight.AddArc(rectangle, 90, 180);
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 90, 180);
						// Top straight edge. The light and focus copies are moved down and
						// shortened at both ends.
						x = _LeftScaled + radius;
						y = topOffset;
						x2 = _LeftScaled + _WidthScaled - radius;
						y2 = topOffset;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.Circle: {
						// The diameter is the smaller of the width and the height, and the circle
						// is centred in the box. Example with width 60, height 40 and left 0: side
						// 40 and x 10.
						int side = _HeightScaled;
						if (side > _WidthScaled) {
							side = _WidthScaled;
						}
						int x = _LeftScaled + (_WidthScaled - side) / 2;
						int y = _TopScaled + (_HeightScaled - side) / 2;
						var rectangle = new Rectangle(x, y, side, side);
						path.AddEllipse(rectangle);
						// The dark arc starts at -45° (upper right) and sweeps 180° clockwise to
						// 135° (lower left), covering the lower-right half. The light arc covers
						// the opposite half.
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, -45, 180);
						pathLight.AddArc(rectangle, 135, 180);
						// A second shrink places the focus ellipse two scaled pixels inside the
						// outline.
						rectangle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddEllipse(rectangle);
						// The shadow arc uses a box enlarged by half the shadow distance from the
						// same top-left corner. It covers the same lower-right half as the dark
						// arc.
						rectangle = new Rectangle(x, y, side + _HalfDropShadowDistance, side + _HalfDropShadowDistance);
						pathDropShadow.AddArc(rectangle, -45, 180);
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.LeftArrow: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// The radius is limited to half the height and half the width and only
						// then raised to at least 1. There is no lower bound before the halving
						// here.
						int cornerRadius = _CornerRadiusScaled;
						if (cornerRadius > _HeightScaled / 2) {
							cornerRadius = _HeightScaled / 2;
						}
						if (cornerRadius > _WidthScaled / 2) {
							cornerRadius = _WidthScaled / 2;
						}
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						// The depth of the arrow head is half the height, limited so that the head
						// and one corner radius fit in the width. Example: height 40, width 100
						// and radius 5 give a depth of 20, with the tip at (left, top+20); a width
						// of 22 would limit the depth to 17.
						int arrowWidth = _HeightScaled / 2;
						if (arrowWidth > _WidthScaled - cornerRadius) {
							arrowWidth = _WidthScaled - cornerRadius;
						}
						// The upper diagonal runs from the tip to the top edge. Together with the
						// top edge it forms the light edge.
						x = _LeftScaled;
						y = _TopScaled + _HeightScaled / 2;
						x2 = _LeftScaled + arrowWidth;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y, x2 - _ScaleX1, y2 + _ScaleY1);
						// The focus copy of this diagonal starts one scaled pixel above the tip's
						// height, and the focus copy of the lower diagonal ends at that same
						// raised point.
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY1, x2 - _ScaleX2, y2 + _ScaleY2);
						x = _LeftScaled + arrowWidth;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						// The right end has two rounded corners, traced as in the Rounded shape.
						// The right edge also gets a shadow.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 270, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathDark.AddArc(rectangle, 270, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathFocus.AddArc(rectangle, 270, 90);
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 0, 90);
						// Here the shadow corner box is enlarged by half the shadow distance from
						// the same corner, rather than moved as in the Rounded shape.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2 + _HalfDropShadowDistance, cornerRadius * 2 + _HalfDropShadowDistance);
						pathDropShadow.AddArc(rectangle, 0, 90);
						// The bottom edge runs from the base of the arrow head to the bottom-right
						// corner and goes into both the dark and the shadow paths.
						x = _LeftScaled + arrowWidth;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x + _ScaleX1, y - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						// The lower diagonal returns to the tip and completes the outline. Its
						// dark copy ends at the tip's height, one scaled pixel to the right of the
						// tip.
						x = _LeftScaled + arrowWidth;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled / 2;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y - _ScaleY1, x2 + _ScaleX1, y2);
						pathFocus.AddLine(x - _ScaleX2, y - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY1);
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.RightArrow: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// Uses the same clamping and head depth as the left arrow, mirrored: the
						// left end is rounded and the tip sits at the middle of the right side.
						int cornerRadius = _CornerRadiusScaled;
						if (cornerRadius > _HeightScaled / 2) {
							cornerRadius = _HeightScaled / 2;
						}
						if (cornerRadius > _WidthScaled / 2) {
							cornerRadius = _WidthScaled / 2;
						}
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						int arrowWidth = _HeightScaled / 2;
						if (arrowWidth > _WidthScaled - cornerRadius) {
							arrowWidth = _WidthScaled - cornerRadius;
						}
						// The trace starts on the left edge and then runs through the top-left
						// corner, the top edge and the upper diagonal, all of them light. It
						// continues with the lower diagonal, the bottom edge and the bottom-left
						// corner, all of them dark. Only the lower diagonal and the bottom edge
						// get a shadow.
						x = _LeftScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);
						rectangle = new Rectangle(_LeftScaled, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathLight.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathFocus.AddArc(rectangle, 180, 90);
						x = _LeftScaled + cornerRadius;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - arrowWidth;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						// The upper diagonal runs to the tip at (left+width, top+height/2).
						// Example: height 40 and width 100 give a head depth of 20, so the head's
						// base is at x = left+80.
						x = _LeftScaled + _WidthScaled - arrowWidth;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled / 2;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY1);
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + _HeightScaled / 2;
						x2 = _LeftScaled + _WidthScaled - arrowWidth;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y - _ScaleY1, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						x = _LeftScaled + _WidthScaled - arrowWidth;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + cornerRadius;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x + _ScaleX1, y - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						// The bottom-left arc ends on the left side, and CloseFigure then joins
						// that point back to the start of the left edge.
						rectangle = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 90, 90);
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.TopArrow: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// The radius is clamped as for the side arrows. The tip is at the top
						// centre.
						int cornerRadius = _CornerRadiusScaled;
						if (cornerRadius > _HeightScaled / 2) {
							cornerRadius = _HeightScaled / 2;
						}
						if (cornerRadius > _WidthScaled / 2) {
							cornerRadius = _WidthScaled / 2;
						}
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						// The head depth is half the width, limited so that the head and one
						// corner radius fit in the height. Example: width 40, height 100 and
						// radius 5 give a depth of 20, with the tip at (left+20, top) and the
						// head's base at top+20.
						int arrowHeight = _WidthScaled / 2;
						if (arrowHeight > _HeightScaled - cornerRadius) {
							arrowHeight = _HeightScaled - cornerRadius;
						}
						x = _LeftScaled + _WidthScaled / 2;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + arrowHeight;
						// The right-hand diagonal from the tip goes into the dark path, so for
						// this shape the dark edge covers the whole right side, head included.
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + arrowHeight;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						// The shadow covers the right side below the head, the bottom-right corner
						// and the bottom edge.
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 0, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 0, 90);
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2 + _HalfDropShadowDistance, _TopScaled + _HeightScaled - cornerRadius * 2 + _HalfDropShadowDistance, cornerRadius * 2, cornerRadius * 2);
						pathDropShadow.AddArc(rectangle, 0, 90);
						x = _LeftScaled + cornerRadius;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x + _ScaleX1, y - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						rectangle = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathDark.AddArc(rectangle, 90, 90);
						rectangle.Offset(_ScaleX1, _ScaleYMinus1);
						pathFocus.AddArc(rectangle, 90, 90);
						// The left side and the left-hand diagonal form the light edge. The light
						// copy of the diagonal ends directly under the tip, while the focus copy
						// ends one scaled pixel to the right of it.
						x = _LeftScaled;
						y = _TopScaled + arrowHeight;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - cornerRadius;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y - _ScaleY1, x2 + _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y - _ScaleY2, x2 + _ScaleX2, y2 + _ScaleY2);
						x = _LeftScaled;
						y = _TopScaled + arrowHeight;
						x2 = _LeftScaled + _WidthScaled / 2;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 + _ScaleX1, y2 + _ScaleY2);
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}

				case EvneNex.Elements.ButtonSettings.ButtonShapes.BottomArrow: {
						int x;
						int y;
						int x2;
						int y2;
						Rectangle rectangle;
						// The clamping matches the top arrow, with the tip at the bottom. The
						// tip's x is left + width - width/2, which rounds up on odd widths: a
						// width of 41 puts the tip at left+21.
						int cornerRadius = _CornerRadiusScaled;
						if (cornerRadius > _HeightScaled / 2) {
							cornerRadius = _HeightScaled / 2;
						}
						if (cornerRadius > _WidthScaled / 2) {
							cornerRadius = _WidthScaled / 2;
						}
						if (cornerRadius < 1) {
							cornerRadius = 1;
						}
						// The head depth is half the width, limited to the height minus one corner
						// radius, just as for the top arrow.
						int arrowHeight = _WidthScaled / 2;
						if (arrowHeight > _HeightScaled - cornerRadius) {
							arrowHeight = _HeightScaled - cornerRadius;
						}
						// The trace starts at the top-right corner, runs down the right side to
						// the head, and follows the down-left diagonal to the tip; these parts are
						// dark and shadowed. It then returns through the up-left diagonal, the
						// left side, the top-left corner and the top edge, which are light.
						rectangle = new Rectangle(_LeftScaled + _WidthScaled - cornerRadius * 2, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 270, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathDark.AddArc(rectangle, 270, 90);
						rectangle.Offset(_ScaleXMinus1, _ScaleY1);
						pathFocus.AddArc(rectangle, 270, 90);
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - arrowHeight;
						path.AddLine(x, y, x2, y2);
						pathDark.AddLine(x - _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						x = _LeftScaled + _WidthScaled;
						y = _TopScaled + _HeightScaled - arrowHeight;
						x2 = _LeftScaled + _WidthScaled - _WidthScaled / 2;
						y2 = _TopScaled + _HeightScaled;
						path.AddLine(x, y, x2, y2);
						// The dark copy of this diagonal ends exactly at the tip's x, while the
						// focus copy ends one scaled pixel to the left of it.
						pathDark.AddLine(x - _ScaleX1, y - _ScaleY1, x2, y2 - _ScaleY1);
						pathFocus.AddLine(x - _ScaleX2, y - _ScaleY2, x2 - _ScaleX1, y2 - _ScaleY2);
						pathDropShadow.AddLine(x + _HalfDropShadowDistance, y + _HalfDropShadowDistance, x2 + _HalfDropShadowDistance, y2 + _HalfDropShadowDistance);
						x = _LeftScaled + _WidthScaled - _WidthScaled / 2;
						y = _TopScaled + _HeightScaled;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - arrowHeight;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x, y - _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX1, y - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);
						x = _LeftScaled;
						y = _TopScaled + cornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - arrowHeight;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);
						rectangle = new Rectangle(_LeftScaled, _TopScaled, cornerRadius * 2, cornerRadius * 2);
						path.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathLight.AddArc(rectangle, 180, 90);
						rectangle.Offset(_ScaleX1, _ScaleY1);
						pathFocus.AddArc(rectangle, 180, 90);
						x = _LeftScaled + cornerRadius;
						y = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - cornerRadius;
						y2 = _TopScaled;
						path.AddLine(x, y, x2, y2);
						pathLight.AddLine(x + _ScaleX1, y + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x + _ScaleX2, y + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);
						// As in the other shapes, only the outline and the focus path are closed
						// into figures.
						path.CloseFigure();
						pathFocus.CloseFigure();
						break;
					}
			}
		}
		/// <summary>
		/// Reads no fields, and every branch writes both ref results. A disabled button gets the
		/// disabled colors whatever its pushed and focused state. Example: an enabled button that
		/// is pushed with a PressedDisplay other than ChangeColor, and focused with FocusedDisplay
		/// ChangeColor, gets the focused colors.
		/// </summary>
		public void DetermineColors(
				Color colorBackground,
				Color colorForeground,
				bool bEnabled,
				Color colorDisabledBackground,
				Color colorDisabledForeground,
				bool bPushed,
				EvneNex.Elements.ButtonSettings.PressedDisplay ePressedDisplay,
				Color colorPressedBackground,
				Color colorPressedForeground,
				bool bFocused,
				EvneNex.Elements.ButtonSettings.FocusedDisplay eFocusedDisplay,
				Color colorFocusedBackground,
				Color colorFocusedForeground,
				ref Color colorBackgroundResult,
				ref Color colorForegroundResult
				) {
			if (bEnabled) {
				// Pressed colors take precedence over focused colors, each only when color change is turned on
				if (bPushed && ePressedDisplay == EvneNex.Elements.ButtonSettings.PressedDisplay.ChangeColor) {
					colorBackgroundResult = colorPressedBackground;
					colorForegroundResult = colorPressedForeground;
				} else if (bFocused && eFocusedDisplay == EvneNex.Elements.ButtonSettings.FocusedDisplay.ChangeColor) {
					colorBackgroundResult = colorFocusedBackground;
					colorForegroundResult = colorFocusedForeground;
				} else {
					colorBackgroundResult = colorBackground;
					colorForegroundResult = colorForeground;
				}
			} else {
				colorBackgroundResult = colorDisabledBackground;
				colorForegroundResult = colorDisabledForeground;
			}
		}
		/// <summary>
		/// Paints one button onto graf in a fixed layer order. It picks no state colors itself:
		/// colorBackground and colorForeground are used as they are passed in. For the Rectangle
		/// shape, the fill, the border and the focus box come from the stored fields rather than
		/// from path. A pushed button with PressedDisplay ChangeColor also has its edges swapped
		/// and its image and text moved one scaled unit down and right.
		/// </summary>
		public void DrawButton(
			Graphics graf,
			EvneNex.Elements.ButtonSettings.ButtonTypes eType,
			Color colorBackground,
			Color colorForeground,
			Color colorTopGradient,
			Color colorBottomGradient,
			Color colorBorder,
			int iBorderWidthScaled,
			Color colorDropShadow,
			int iDropShadowDistanceScaled,
			bool bEnabled,
			bool bPushed,
			EvneNex.Elements.ButtonSettings.PressedDisplay ePressedDisplay,
			bool bFocused,
			EvneNex.Elements.ButtonSettings.FocusedDisplay eFocusedDisplay,
			string strButtonImage,
			string strButtonPressedImage,
			string strButtonDisabledImage,
			string strButtonFocusedImage,
			int ImageHorzMargin,
			int ImageVertMargin,
			int ImageWidth,
			int ImageHeight,
			EvneNex.Elements.ITElement.ElementAlignment eImageAlignment,
			string FontName,
			int FontHeight,
			int FontWidth,
			bool FontBold,
			bool FontItalic,
			bool FontUnderline,
			bool FontStrikeout,
			int TextHorzMargin,
			int TextVertMargin,
			EvneNex.Elements.ITElement.ElementAlignment eTextAlignment,
			string strButtonText,
			EvneNex.ITProgramCore Program,
			GraphicsPath path,
			GraphicsPath pathLight,
			GraphicsPath pathDark,
			GraphicsPath pathFocus,
			GraphicsPath pathDropShadow) {
			// The bounds of the outline, enlarged by one unit on each side, form the box that the
			// gradient fills below span.
			RectangleF bounds = path.GetBounds();
			bounds.Inflate(1.0F, 1.0F);
			//
			// Fill Button
			//
			switch (eType) {
				case EvneNex.Elements.ButtonSettings.ButtonTypes.DefaultButton: // Windows default button uses flat fill
				case EvneNex.Elements.ButtonSettings.ButtonTypes.FlatButton:
					// A fully transparent background skips the fill. Any other alpha is painted,
					// including partly transparent colors.
					if (colorBackground.A != 0) {
						using (Brush brush = new SolidBrush(colorBackground)) {
							// For rectangles SmoothingMode stays None until it is set to AntiAlias
							// before the image step. The edges, shadow and border below are
							// therefore also drawn without anti-aliasing for this shape.
							if (_Shape == EvneNex.Elements.ButtonSettings.ButtonShapes.Rectangle) {
								// Turn off smoothing to make a fully-filled rectangle
								graf.SmoothingMode = SmoothingMode.None;
								graf.FillRectangle(brush, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
							} else {
								graf.FillPath(brush, path);
							}
						}
					}
					break;
				case EvneNex.Elements.ButtonSettings.ButtonTypes.RaisedButton:
					if (colorBackground.A != 0) {
						using (Brush brush = new SolidBrush(colorBackground)) {
							graf.FillPath(brush, path);
						}
					}
					break;
				case EvneNex.Elements.ButtonSettings.ButtonTypes.ChiseledButton:
					// LinearGradientBrush rejects a rectangle with zero width or height, so an
					// empty outline skips the fill. The 90° angle runs the gradient from the top
					// of the bounds to the bottom, and InterpolationColors replaces the two end
					// colors given to the constructor.
					if (bounds.Width > 0 && bounds.Height > 0) {
						using (LinearGradientBrush brush = new LinearGradientBrush(bounds, colorBackground, colorBackground, 90.0F, false)) {
							ColorBlend blend = new ColorBlend();
							// The top color fades to the background just above the middle,
							// switches at once to the bottom color at the middle, then fades back
							// to the background. This leaves a hard line across the centre.
							blend.Positions = new float[] { 0.0F, 0.49F, 0.50F, 1.0F };
							blend.Colors = new Color[] { colorTopGradient, colorBackground, colorBottomGradient, colorBackground };
							brush.InterpolationColors = blend;
							graf.FillPath(brush, path);
						}
					}
					break;
				case EvneNex.Elements.ButtonSettings.ButtonTypes.GradientButton:
					if (bounds.Width > 0 && bounds.Height > 0) {
						using (LinearGradientBrush brush = new LinearGradientBrush(bounds, colorBackground, colorBackground, 90.0F, false)) {
							ColorBlend blend = new ColorBlend();
							// The colors fade from the top color to the background at the middle,
							// then on to the bottom color.
							blend.Positions = new float[] { 0.0F, 0.50F, 1.0F };
							blend.Colors = new Color[] { colorTopGradient, colorBackground, colorBottomGradient };
							brush.InterpolationColors = blend;
							graf.FillPath(brush, path);
						}
					}
					break;
				case EvneNex.Elements.ButtonSettings.ButtonTypes.EdgeButton:
					if (bounds.Width > 0 && bounds.Height > 0) {
						using (LinearGradientBrush brush = new LinearGradientBrush(bounds, colorBackground, colorBackground, 90.0F, false)) {
							ColorBlend blend = new ColorBlend();
							// Only the top and bottom sixths fade; the middle two thirds stay
							// plain background. Example: bounds 60 units high give bands of 10.
							blend.Positions = new float[] { 0.0F, 0.16666667F, 0.83333333F, 1.0F };
							blend.Colors = new Color[] { colorTopGradient, colorBackground, colorBackground, colorBottomGradient };
							brush.InterpolationColors = blend;
							graf.FillPath(brush, path);
						}
					}
					break;
			}
			//
			// Outline Button
			//
			if (eType == EvneNex.Elements.ButtonSettings.ButtonTypes.RaisedButton) {
				// 3D button outline
				Color colorLight = Color.FromArgb(196, 196, 196);
				// The edge colors of a raised button are fixed grays and are not taken from the
				// parameters.
				Color colorDark = Color.FromArgb(96, 96, 96);
				Color colorT = colorLight;
				Color colorB = colorDark;
				// When the button is pushed with ChangeColor, the grays swap, so the upper-left
				// edge turns dark and the lower-right edge turns light.
				if (bPushed && ePressedDisplay == EvneNex.Elements.ButtonSettings.PressedDisplay.ChangeColor) {
					colorT = colorDark;
					colorB = colorLight;
				}
				// The pens are one scaled pixel wide, matching the one-pixel inset of the light
				// and dark paths.
				using (Pen penLight = new Pen(colorT, _ScaleX1)) {
					graf.DrawPath(penLight, pathLight);
				}
				using (Pen penDark = new Pen(colorB, _ScaleX1)) {
					graf.DrawPath(penDark, pathDark);
				}
			} else {
				// Separate focused outline
				if (bFocused && eFocusedDisplay == EvneNex.Elements.ButtonSettings.FocusedDisplay.ThickBorder) {
					// For buttons that are not raised, ThickBorder focus draws both edge paths in
					// the border color with a pen two scaled pixels wide. Raised buttons ignore
					// ThickBorder.
					using (Pen pen = new Pen(colorBorder, _ScaleX2)) {
						graf.DrawPath(pen, pathLight);
						graf.DrawPath(pen, pathDark);
					}
				}
			}
			// Drop shadow
			if (iDropShadowDistanceScaled > 0) {
				// The stroke is centred on the shadow path, which lies half the distance out, so a
				// pen as wide as the full distance reaches from about the button's edge to the
				// full distance beyond it. Example: a distance of 4 gives an offset of 2 and a
				// stroke covering 0 to 4.
				using (Pen pen = new Pen(colorDropShadow, iDropShadowDistanceScaled)) {
					graf.DrawPath(pen, pathDropShadow);
				}
			}
			// Border
			if (iBorderWidthScaled > 0) {
				// DrawRectangle places its right and bottom lines at x+width and y+height.
				// Subtracting 1 keeps the border on the last column and row that FillRectangle
				// painted. Example: left 10 and width 100 fill x 10 to 109, and the border's right
				// line sits at 109.
				using (Pen pen = new Pen(colorBorder, iBorderWidthScaled)) {
					if (_Shape == EvneNex.Elements.ButtonSettings.ButtonShapes.Rectangle) {
						graf.DrawRectangle(pen, _LeftScaled, _TopScaled, _WidthScaled - 1, _HeightScaled - 1);
					} else {
						graf.DrawPath(pen, path);
					}
				}
			}
			//
			// Draw Button Image
			//
			graf.SmoothingMode = SmoothingMode.AntiAlias;
			// The image is chosen in this order: pressed, then disabled, then focused, each only
			// if its name is not empty. Otherwise the normal image is used.
			string strButtonImagePath = strButtonImage;
			// Because the pressed check comes first, a button that is both pushed and disabled
			// shows the pressed image when that name is set.
			if (bPushed && strButtonPressedImage.Length > 0) {
				strButtonImagePath = strButtonPressedImage;
			} else if (!bEnabled && strButtonDisabledImage.Length > 0) {
				strButtonImagePath = strButtonDisabledImage;
			} else if (bFocused && strButtonFocusedImage.Length > 0) {
				strButtonImagePath = strButtonFocusedImage;
			}
			// The path is first converted with false, and only if no file exists there is the
			// conversion with true tried. If neither file exists, no image is drawn and painting
			// goes on to the text.
			string strPath = Program.ConvertPathToITBPath(strButtonImagePath, false);
			if (!System.IO.File.Exists(strPath)) {
				strPath = Program.ConvertPathToITBPath(strButtonImagePath, true);
			}
			if (System.IO.File.Exists(strPath)) {
				try {
					// The bitmap is loaded from the file on each draw and released when the block
					// ends.
					using (Image imgButton = new Bitmap(strPath)) {
						Image imgGrayScale = null;
						if (!bEnabled && strButtonDisabledImage.Length == 0) { // Disabled images are less common than pressed and focused images, so disabled images are only used when defined
							// If the button is disabled, convert to grayscale for a visual indication when an image is not available for the disabled state.
							imgGrayScale = GrayScaleImage.MakeGrayscale(imgButton);
						}
						int imageLeft = 0;
						int imageTop = 0;
						// Margins are clamped to 0..99 unscaled units before scaling. Example: 150
						// becomes 99 and -5 becomes 0.
						int margin = ImageHorzMargin;
						if (margin > 99) {
							margin = 99;
						}
						if (margin < 0) {
							margin = 0;
						}
						margin = _Scale.ScaleX(margin);
						int vertMargin = ImageVertMargin;
						if (vertMargin > 99) {
							vertMargin = 99;
						}
						if (vertMargin < 0) {
							vertMargin = 0;
						}
						vertMargin = _Scale.ScaleY(vertMargin);
						// By default the draw size is the bitmap's pixel size, scaled. A positive
						// ImageWidth or ImageHeight replaces it, and DrawImage stretches the
						// bitmap to whatever size results.
						int iImageWidth = _Scale.ScaleX(imgButton.Width);
						int iImageHeight = _Scale.ScaleY(imgButton.Height);
						if (ImageWidth > 0) {
							iImageWidth = _Scale.ScaleY(ImageWidth);
						}
						if (ImageHeight > 0) {
							iImageHeight = _Scale.ScaleY(ImageHeight);
						}
						// A margin applies only on the edge that an alignment holds to; centred
						// axes ignore it. Example: button width 100, image width 40, margin 5 and
						// UpperRight give imageLeft = left + 60 - 5 = left + 55. Any alignment
						// value not listed falls through to Center.
						switch (eImageAlignment) {
							case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
								imageLeft = _LeftScaled + margin;
								imageTop = _TopScaled + vertMargin;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) / 2;
								imageTop = _TopScaled + vertMargin;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) - margin;
								imageTop = _TopScaled + vertMargin;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
								imageLeft = _LeftScaled + margin;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) / 2;
								break;
							default:
							case EvneNex.Elements.ITElement.ElementAlignment.Center:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) / 2;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) / 2;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) - margin;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) / 2;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
								imageLeft = _LeftScaled + margin;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) - vertMargin;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) / 2;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) - vertMargin;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
								imageLeft = _LeftScaled + (_WidthScaled - iImageWidth) - margin;
								imageTop = _TopScaled + (_HeightScaled - iImageHeight) - vertMargin;
								break;
						}
						// A pushed button with ChangeColor moves the image one scaled unit down
						// and right, the same shift the text receives below.
						if (bPushed && ePressedDisplay == EvneNex.Elements.ButtonSettings.PressedDisplay.ChangeColor) {
							imageLeft += _ScaleX1;
							imageTop += _ScaleX1;
						}
						// The grayscale copy takes the place of the bitmap only when the button is
						// disabled and no disabled image name is set.
						Image image = imgButton;
						if (imgGrayScale != null) {
							image = imgGrayScale;
						}
						graf.DrawImage(image, imageLeft, imageTop, iImageWidth, iImageHeight);
						// Only the grayscale copy is disposed here. The original bitmap is
						// disposed by the using block.
						if (imgGrayScale != null) {
							imgGrayScale.Dispose();
						}
					}
				} catch (Exception ex) {
					// This is almost certainly an OutOfMemoryException because the image could not be loaded.
					NorsaTec.ErrorLogging.LogException("DrawButton", ex);
				}
			}
			//
			// Draw Button Text
			//
			using (TextRenderPC textRenderer = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout)) {
				// The text block is placed with the same alignment rules as the image, using the
				// size that SplitText reports.
				int textLeft = 0;
				int textTop = 0;
				// Text margins are clamped to 0..99 unscaled units before scaling, just as the
				// image margins are.
				int lm = TextHorzMargin;
				if (lm > 99) {
					lm = 99;
				}
				if (lm < 0) {
					lm = 0;
				}
				lm = _Scale.ScaleX(lm);
				int tv = TextVertMargin;
				if (tv > 99) {
					tv = 99;
				}
				if (tv < 0) {
					tv = 0;
				}
				tv = _Scale.ScaleY(tv);
				Size textSize = new Size();
				List<TextRenderPC.TextLine> listTextLines = new List<TextRenderPC.TextLine>();
				// SplitText gets the width less one horizontal margin and the full height. Its out
				// values, the size of the block and the list of lines, drive all the placement
				// below.
				textRenderer.SplitText(graf, _WidthScaled - lm, _HeightScaled, strButtonText, out textSize, out listTextLines);
				// Any alignment value not listed falls through to Center. As with the image, a
				// margin applies only on the edge that the alignment holds to.
				switch (eTextAlignment) {
					case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
						textLeft = _LeftScaled + lm;
						textTop = _TopScaled + tv;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						textTop = _TopScaled + tv;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) - lm;
						textTop = _TopScaled + tv;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
						textLeft = _LeftScaled + lm;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					default:
					case EvneNex.Elements.ITElement.ElementAlignment.Center:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) - lm;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
						textLeft = _LeftScaled + lm;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) - tv;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) - tv;
						break;
					case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
						textLeft = _LeftScaled + (_WidthScaled - textSize.Width) - lm;
						textTop = _TopScaled + (_HeightScaled - textSize.Height) - tv;
						break;
				}
				if (bPushed && ePressedDisplay == EvneNex.Elements.ButtonSettings.PressedDisplay.ChangeColor) {
					textLeft += _ScaleX1;
					textTop += _ScaleX1;
				}
				// h is the running vertical offset from the top of the block, and h2 is each
				// line's horizontal offset inside the block.
				int h = 0;
				int h2 = 0;
				foreach (TextRenderPC.TextLine tl in listTextLines) {
					// Section only works for Left-To-Right, not Right-To-Left
					switch (eTextAlignment) {
						case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
						case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
						case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
							h2 = 0;
							break;
						default:
							h2 = (textSize.Width - tl.TextSize.Width) / 2;
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
						case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
						case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
							h2 = textSize.Width - tl.TextSize.Width;
							break;
					}
					// The clip bounds are read from graf for each line and cut to whole numbers
					// before DrawText receives them.
					RectangleF ra = graf.ClipBounds;
					Rectangle rClip = new Rectangle((int)ra.Left, (int)ra.Top, (int)ra.Width, (int)ra.Height);
					// Each line is drawn in colorForeground exactly as it was passed in.
					textRenderer.DrawText(graf, tl.Text, textLeft + h2, textTop + h, colorForeground, rClip);
					// Each line moves down by its own measured height, so lines of mixed
					// height stack without overlapping.
					h += tl.TextSize.Height;
				}
			} // using textRenderer
			//
			// Draw Focused Display Outline
			//
			if (bFocused) {
				// The focus box is drawn after the text, so the dotted outline lies on top of it.
				if (eFocusedDisplay == EvneNex.Elements.ButtonSettings.FocusedDisplay.Rectangle) {
					// Dotted outline in the inverse of the background color.
					using (Pen pen = new Pen(Color.FromArgb(255 - colorBackground.R, 255 - colorBackground.G, 255 - colorBackground.B), _ScaleX1)) {
						// Example: a white background of (255,255,255) gives a black pen. The pen
						// is opaque whatever the background's alpha.
						pen.DashStyle = DashStyle.Dot;
						// The smoothing mode is saved and restored, so the AntiAlias mode set
						// earlier is still in force after this block.
						SmoothingMode oldSmoothingMode = graf.SmoothingMode;
						graf.SmoothingMode = SmoothingMode.Default; // Turn off anti-aliasing to keep the dashed rectangle crisp.
						if (_Shape == EvneNex.Elements.ButtonSettings.ButtonShapes.Rectangle) {
							// The dotted box sits one scaled pixel inside the fill on every side.
							// Example at scale 1 with left 10 and width 100: x 11 and width 97, so
							// the right line falls at 108, one column inside the last filled
							// column, 109.
							graf.DrawRectangle(pen, _LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - _ScaleX2 - _ScaleX1, _HeightScaled - _ScaleY2 - _ScaleY1);
						} else {
							// Other shapes use the focus path that BuildOutlinePaths built two
							// scaled pixels inside the outline.
							graf.DrawPath(pen, pathFocus);
						}
						graf.SmoothingMode = oldSmoothingMode;
					}
				}
			}
		}
	}
}
