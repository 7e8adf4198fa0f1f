/*
 * Builds GDI+ outline paths for a button of one of several shapes and paints the button onto a
 * Graphics object. The constructor stores bounds, shape and corner radius that are already scaled,
 * and caches the scaled values of 1, 2 and -1 that every drawing step reuses as offsets.
 * BuildOutlinePaths appends four figures to paths the caller owns: the full outline, a light edge
 * along the left and top, a dark edge along the right and bottom, and an inset focus outline.
 * DrawButton paints with the four paths it receives, so they should come from BuildOutlinePaths on
 * the same instance, whose stored bounds it also uses for rectangle fills and for placing image
 * and text. DetermineColors separately resolves background and foreground colors from the enabled,
 * pushed and focused states.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Collections.Generic;

using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
	/// <summary>
	/// Holds one button's geometry. Fields are only assigned in the constructor, so a change of
	/// bounds, shape or radius needs a new instance.
	/// </summary>
	internal class ButtonDrawing
	{
		/// <summary>
		/// Bounds, shape and corner radius are stored exactly as given, with no further scaling or
		/// checks, so zero or negative sizes flow straight into the geometry below.
		/// </summary>
		private ScaleFactor _Scale;
		private int _LeftScaled;
		private int _TopScaled;
		private int _WidthScaled;
		private int _HeightScaled;
		private ButtonSettings.ButtonShapes _Shape;
		private int _CornerRadiusScaled;

		/// <summary>
		/// Scaled values of 1, 2 and -1 on each axis, computed once. Light and dark edges sit one
		/// of these steps inside the outline, and the focus outline sits two steps inside.
		/// </summary>
		private int _ScaleX1;
		private int _ScaleX2;
		private int _ScaleY1;
		private int _ScaleY2;
		private int _ScaleXMinus1;
		private int _ScaleYMinus1;
		
		/// <summary>
		/// Only copies arguments and fills the cached offsets. Scale must be non-null because
		/// ScaleX and ScaleY are called on it here.
		/// </summary>
		public ButtonDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled, ButtonSettings.ButtonShapes Shape, int CornerRadiusScaled)
		{
			_Scale = Scale;
			_LeftScaled = LeftScaled;
			_TopScaled = TopScaled;
			_WidthScaled = WidthScaled;
			_HeightScaled = HeightScaled;
			_Shape = Shape;
			_CornerRadiusScaled = CornerRadiusScaled;

			_ScaleX1 = _Scale.ScaleX(1);
			_ScaleX2 = _Scale.ScaleX(2);
			_ScaleY1 = _Scale.ScaleY(1);
			_ScaleY2 = _Scale.ScaleY(2);
			_ScaleXMinus1 = _Scale.ScaleX(-1);
			_ScaleYMinus1 = _Scale.ScaleY(-1);
		}

		/// <summary>
		/// Each shape branch appends to the four paths but never replaces them, so callers must
		/// pass existing, non-null paths, and anything already in them is kept. A shape value with
		/// no case here adds nothing. The main outline and the focus outline become closed figures,
		/// while the light and dark edges stay open, since closing them would add a straight
		/// segment joining their first and last points across the button.
		/// </summary>
		public void BuildOutlinePaths(ref GraphicsPath path, ref GraphicsPath pathLight, ref GraphicsPath pathDark, ref GraphicsPath pathFocus)
		{
			switch (_Shape)
			{
				// The light edge runs up the left side and along the top, and the dark edge down
				// the right side and along the bottom, both one step inside. The focus rectangle
				// is two steps inside on every side, hence the scaled 4 taken off its size. With
				// left 0, top 0, width 100, height 40 and scaling that returns its input, light
				// goes (1,39) to (1,1) to (99,1), dark (99,1) to (99,39) to (1,39), and focus is
				// (2,2,96,36).
				case ButtonSettings.ButtonShapes.Rectangle:
					{
						path.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));

						pathLight.AddLine(_LeftScaled + _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1, _LeftScaled + _ScaleX1, _TopScaled + _ScaleY1);
						pathLight.AddLine(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _ScaleY1);

						pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _ScaleY1, _LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1);
						pathDark.AddLine(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1, _LeftScaled + _ScaleX1, _TopScaled + _HeightScaled - _ScaleY1);

						pathFocus.AddRectangle(new Rectangle(_LeftScaled + _ScaleX2, _TopScaled + _ScaleY2, _WidthScaled - _Scale.ScaleX(4), _HeightScaled - _Scale.ScaleY(4)));
					}
					break;
				// The radius is forced to at least 1, then capped at half the height and half the
				// width so opposite corner arcs can't overlap. It is checked again because halving
				// a height or width of 0 or 1 yields 0. A radius of 30 on a 100 by 40 button
				// becomes 20. Each corner arc is drawn in a square twice the radius wide.
				case ButtonSettings.ButtonShapes.Rounded:
					{
						#region Rounded
						// AutoSizeFix
						int iButtonCornerRadius = _CornerRadiusScaled;

						// Zero Check
						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						// Height Constraint
						if (iButtonCornerRadius > _HeightScaled / 2)
							iButtonCornerRadius = _HeightScaled / 2;

						// Width Constraint
						if (iButtonCornerRadius > _WidthScaled / 2)
							iButtonCornerRadius = _WidthScaled / 2;

						// Zero Check
						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						// Extensive adjustments needed to ensure proper shading adjacent to round corners.
						// top right
						Rectangle rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						// Offset moves rectCorner in place, so the dark arc uses the corner square
						// shifted one step left and down, and the focus arc uses it shifted a
						// second time; both follow the corner inside the outline.
						path.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathDark.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 270, 90);

						int x1, y1, x2, y2;

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						// Inner edge lines are moved inward on x and shortened by the same step at
						// each end so they meet the shifted arcs.
						pathDark.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						// bottom right
						rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						// Bottom corners shift up rather than down, using the negative y step, so
						// the inner arcs stay inside the outline.
						path.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 0, 90);

						x1 = _LeftScaled + iButtonCornerRadius;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 + _ScaleX1, y1 - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						// bottom left
						rectCorner = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 90, 90);
						// The bottom left arc still goes to the dark path. The dark edge therefore
						// covers the top right curve, right side, bottom right curve, bottom and
						// lower left curve, while the light path gets only the left side, top left
						// arc and top edge.
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 90, 90);
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 90, 90);

						x1 = _LeftScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);

						// top left
						rectCorner = new Rectangle(_LeftScaled, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathLight.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 180, 90);

						x1 = _LeftScaled + iButtonCornerRadius;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						// Close
						path.CloseFigure();
						// Only the outline and focus path are closed, joining the end of the top
						// edge back to the first arc.
						pathFocus.CloseFigure();
						#endregion
					}
					break;
				// The radius is half the height, capped at half the width and kept at least 1.
				case ButtonSettings.ButtonShapes.HalfCircle:
					{
						#region HalfCircle
						// AutoSize needs some extra calculation here.
						// The diameter of the circle should stay constant, even if the height changes based on the font size.
						int iArcHeight = _HeightScaled;
						int iTop = _TopScaled;
						
						int iRadius = _HeightScaled / 2;
						if (iRadius > _WidthScaled / 2)
							iRadius = _WidthScaled / 2;
						if (iRadius < 1)
							iRadius = 1;

						// When the radius is smaller than half the height, the arc height shrinks
						// to the diameter and the shape is centred vertically. For width 30 and
						// height 40 the radius is 15, the arc height 30 and the top moves down by
						// 5. An odd height such as 41 gives radius 20, so the arc height becomes
						// 40 and integer division leaves the top unchanged.
						if (iArcHeight > iRadius * 2)
						{
							iArcHeight = iRadius * 2;
							iTop = _TopScaled + (_HeightScaled - iArcHeight) / 2;
						}

						// Extensive adjustments needed to ensure proper shading adjacent to round corners.
						// top right
						Rectangle rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iRadius * 2, iTop, iRadius * 2, iRadius * 2);
						// Each end cap is one 180-degree arc; the right cap starts at the top
						// (270) and sweeps through the right side to the bottom. The inner copies
						// use Inflate with the negative step, which shrinks the square by one step
						// on every side and keeps it centred.
						path.AddArc(rectCorner, 270, 180);
						rectCorner.Offset(0, 0);
						rectCorner.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathDark.AddArc(rectCorner, 270, 180);
						rectCorner.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectCorner, 270, 180);

						int x1, y1, x2, y2;

						x1 = _LeftScaled + iRadius;
						y1 = iTop + iArcHeight;
						x2 = _LeftScaled + _WidthScaled - iRadius;
						y2 = iTop + iArcHeight;

						path.AddLine(x1, y1, x2, y2);
						// The dark bottom line is raised one step and lengthened one step at each
						// end toward the shrunken caps.
						pathDark.AddLine(x1 - _ScaleX1, y1 - _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);

						// top left
						rectCorner = new Rectangle(_LeftScaled, iTop + iArcHeight - iRadius * 2, iRadius * 2, iRadius * 2);
						// The left cap sweeps from the bottom (90) through the left side to the
						// top and belongs to the light edge. Its square starts at iTop, because
						// the arc height only falls below the diameter when the radius was forced
						// up to 1.
						path.AddArc(rectCorner, 90, 180);
						rectCorner.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathLight.AddArc(rectCorner, 90, 180);
						rectCorner.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddArc(rectCorner, 90, 180);

						x1 = _LeftScaled + iRadius;
						y1 = iTop;
						x2 = _LeftScaled + _WidthScaled - iRadius;
						y2 = iTop;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						// Close
						path.CloseFigure();
						pathFocus.CloseFigure();
						#endregion
					}
					break;
				// For width 100 and height 40 the circle is 40 across, at x = left + 30 and y =
				// top.
				case ButtonSettings.ButtonShapes.Circle:
					{
						#region Circle
						// Width > Height : Use Height as circle size
						// Width < Height : Use Width as circle size
						// Align within rectangle
						int iSize = _HeightScaled;

						if (iSize > _WidthScaled)
							iSize = _WidthScaled;

						int x = _LeftScaled + (_WidthScaled - iSize) / 2;
						int y = _TopScaled + (_HeightScaled - iSize) / 2;

						Rectangle rectCircle = new Rectangle(x, y, iSize, iSize);
						path.AddEllipse(rectCircle);

						rectCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						// Light and dark halves sit one step inside the outline. Angles run
						// clockwise because y grows downward, so the dark arc from -45 to 135
						// covers the right and bottom, and the light arc from 135 to 315 covers
						// the left and top. The focus ellipse is shrunk by a further step.
						// Ellipses close themselves, so no CloseFigure is needed.
						pathDark.AddArc(rectCircle, -45, 180);
						pathLight.AddArc(rectCircle, 135, 180);

						rectCircle.Inflate(_ScaleXMinus1, _ScaleYMinus1);
						pathFocus.AddEllipse(rectCircle);
						#endregion
					}
					break;
				// Unlike the rounded shape there is no minimum check before the caps, but the
				// final check still leaves the radius at least 1. Only the right corners are
				// rounded.
				case ButtonSettings.ButtonShapes.LeftArrow:
					{
						#region LeftArrow
						int iButtonCornerRadius = _CornerRadiusScaled;

						if (iButtonCornerRadius > _HeightScaled / 2)
							iButtonCornerRadius = _HeightScaled / 2;

						if (iButtonCornerRadius > _WidthScaled / 2)
							iButtonCornerRadius = _WidthScaled / 2;

						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						// The head length is half the height, capped so that head plus radius fit
						// the width. With width 100, height 40 and radius 5 the head is 20: the
						// tip sits at (left, top + 20) and the slants meet the top and bottom
						// edges at x = left + 20. With width 10 the same head is cut to 5.
						int iArrowHeadLength = _HeightScaled / 2;
						if (iArrowHeadLength > _WidthScaled - iButtonCornerRadius)
							iArrowHeadLength = _WidthScaled - iButtonCornerRadius;

						int x1, y1, x2, y2;

						Rectangle rectCorner;

						x1 = _LeftScaled;
						y1 = _TopScaled + _HeightScaled / 2;
						x2 = _LeftScaled + iArrowHeadLength;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						// The light edge takes the upper slant and the top. Inner slant endpoints
						// are nudged so they stay inside the outline: the light tip keeps its y,
						// while the focus tip moves up one step.
						pathLight.AddLine(x1 + _ScaleX1, y1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY1, x2 - _ScaleX2, y2 + _ScaleY2);

						x1 = _LeftScaled + iArrowHeadLength;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathDark.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 270, 90);

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						// bottom right
						rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 0, 90);

						x1 = _LeftScaled + iArrowHeadLength;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						// The dark edge covers the top right corner, right side, bottom right
						// corner, bottom and the lower slant back toward the tip.
						pathDark.AddLine(x1 + _ScaleX1, y1 - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						// bottom left
						x1 = _LeftScaled + iArrowHeadLength;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled / 2;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 - _ScaleX1, y1 - _ScaleY1, x2 + _ScaleX1, y2);
						pathFocus.AddLine(x1 - _ScaleX2, y1 - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY1);				

						// Close
						path.CloseFigure();
						pathFocus.CloseFigure();
						#endregion
					}
					break;
				// Mirrors the left arrow, with rounded corners on the left and the tip at (right,
				// top + height / 2). With width 100, height 40 and radius 5 the slants start at x
				// = left + 80. The outline starts at the left side, then goes through the top left
				// corner, along the top, down both slants, back along the bottom, and ends at the
				// bottom left corner.
				case ButtonSettings.ButtonShapes.RightArrow:
					{
						#region RightArrow
						int iButtonCornerRadius = _CornerRadiusScaled;

						if (iButtonCornerRadius > _HeightScaled / 2)
							iButtonCornerRadius = _HeightScaled / 2;

						if (iButtonCornerRadius > _WidthScaled / 2)
							iButtonCornerRadius = _WidthScaled / 2;

						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						int iArrowHeadLength = _HeightScaled / 2;
						if (iArrowHeadLength > _WidthScaled - iButtonCornerRadius)
							iArrowHeadLength = _WidthScaled - iButtonCornerRadius;

						int x1, y1, x2, y2;

						Rectangle rectCorner;

						x1 = _LeftScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathLight.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 180, 90);

						x1 = _LeftScaled + iButtonCornerRadius;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - iArrowHeadLength;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						x1 = _LeftScaled + _WidthScaled - iArrowHeadLength;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled / 2;

						path.AddLine(x1, y1, x2, y2);
						// The upper slant joins the light edge. The lower slant, bottom and bottom
						// left arc below go to the dark edge.
						pathLight.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY1);

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + _HeightScaled / 2;
						x2 = _LeftScaled + _WidthScaled - iArrowHeadLength;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 - _ScaleX1, y1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 - _ScaleY1, x2 - _ScaleX2, y2 - _ScaleY2);

						x1 = _LeftScaled + _WidthScaled - iArrowHeadLength;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + iButtonCornerRadius;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 + _ScaleX1, y1 - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 90, 90);
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 90, 90);
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 90, 90);

						// Close
						path.CloseFigure();
						pathFocus.CloseFigure();
						#endregion
					}
					break;
				// The head length is half the width, capped at the height minus the radius, and
				// the vertical sides start that far below the top. With width 40, height 100 and
				// radius 5 the tip is at (left + 20, top) and the sides start at top + 20. Only
				// the bottom corners are rounded.
				case ButtonSettings.ButtonShapes.TopArrow:
					{
						#region TopArrow
						int iButtonCornerRadius = _CornerRadiusScaled;

						if (iButtonCornerRadius > _HeightScaled / 2)
							iButtonCornerRadius = _HeightScaled / 2;

						if (iButtonCornerRadius > _WidthScaled / 2)
							iButtonCornerRadius = _WidthScaled / 2;

						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						int iArrowHeadLength = _WidthScaled / 2;
						if (iArrowHeadLength > _HeightScaled - iButtonCornerRadius)
							iArrowHeadLength = _HeightScaled - iButtonCornerRadius;

						int x1, y1, x2, y2;

						Rectangle rectCorner;

						x1 = _LeftScaled + _WidthScaled / 2;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + iArrowHeadLength;

						path.AddLine(x1, y1, x2, y2);
						// The right slant, right side, bottom right corner, bottom and bottom left
						// corner go to the dark edge; the left side and left slant go to the light
						// edge.
						pathDark.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + iArrowHeadLength;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 0, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 0, 90);

						x1 = _LeftScaled + iButtonCornerRadius;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 + _ScaleX1, y1 - _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iButtonCornerRadius * 2, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 90, 90);
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathDark.AddArc(rectCorner, 90, 90);
						rectCorner.Offset(_ScaleX1, _ScaleYMinus1);

						pathFocus.AddArc(rectCorner, 90, 90);

						x1 = _LeftScaled;
						y1 = _TopScaled + iArrowHeadLength;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - iButtonCornerRadius;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 - _ScaleY1, x2 + _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 - _ScaleY2, x2 + _ScaleX2, y2 + _ScaleY2);

						x1 = _LeftScaled;
						y1 = _TopScaled + iArrowHeadLength;
						x2 = _LeftScaled + _WidthScaled / 2;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 + _ScaleX1, y2 + _ScaleY2);

						// Close
						path.CloseFigure();
						pathFocus.CloseFigure();
						#endregion
					}
					break;
				// Only the top corners are rounded. The tip is at x = left + width - width / 2, so
				// width 31 puts it at left + 16. The head is half the width, capped at the height
				// minus the radius, and the sides end at top + height - head.
				case ButtonSettings.ButtonShapes.BottomArrow:
					{
						#region BottomArrow
						int iButtonCornerRadius = _CornerRadiusScaled;

						if (iButtonCornerRadius > _HeightScaled / 2)
							iButtonCornerRadius = _HeightScaled / 2;

						if (iButtonCornerRadius > _WidthScaled / 2)
							iButtonCornerRadius = _WidthScaled / 2;

						if (iButtonCornerRadius < 1)
							iButtonCornerRadius = 1;

						int iArrowHeadLength = _WidthScaled / 2;
						if (iArrowHeadLength > _HeightScaled - iButtonCornerRadius)
							iArrowHeadLength = _HeightScaled - iButtonCornerRadius;

						int x1, y1, x2, y2;

						Rectangle rectCorner;

						rectCorner = new Rectangle(_LeftScaled + _WidthScaled - iButtonCornerRadius * 2, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathDark.AddArc(rectCorner, 270, 90);
						rectCorner.Offset(_ScaleXMinus1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 270, 90);

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled + _WidthScaled;
						y2 = _TopScaled + _HeightScaled - iArrowHeadLength;

						path.AddLine(x1, y1, x2, y2);
						pathDark.AddLine(x1 - _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 - _ScaleY2);

						x1 = _LeftScaled + _WidthScaled;
						y1 = _TopScaled + _HeightScaled - iArrowHeadLength;
						x2 = _LeftScaled + _WidthScaled - _WidthScaled / 2;
						y2 = _TopScaled + _HeightScaled;

						path.AddLine(x1, y1, x2, y2);
						// The lower right slant ends the dark edge, which also holds the top right
						// corner and right side. The lower left slant, left side, top left arc and
						// top go to the light edge.
						pathDark.AddLine(x1 - _ScaleX1, y1 - _ScaleY1, x2, y2 - _ScaleY1);
						pathFocus.AddLine(x1 - _ScaleX2, y1 - _ScaleY2, x2 - _ScaleX1, y2 - _ScaleY2);

						x1 = _LeftScaled + _WidthScaled - _WidthScaled / 2;
						y1 = _TopScaled + _HeightScaled;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - iArrowHeadLength;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1, y1 - _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX1, y1 - _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);

						x1 = _LeftScaled;
						y1 = _TopScaled + iButtonCornerRadius;
						x2 = _LeftScaled;
						y2 = _TopScaled + _HeightScaled - iArrowHeadLength;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 + _ScaleX1, y2 - _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 + _ScaleX2, y2 - _ScaleY2);

						rectCorner = new Rectangle(_LeftScaled, _TopScaled, iButtonCornerRadius * 2, iButtonCornerRadius * 2);
						path.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathLight.AddArc(rectCorner, 180, 90);
						rectCorner.Offset(_ScaleX1, _ScaleY1);

						pathFocus.AddArc(rectCorner, 180, 90);

						x1 = _LeftScaled + iButtonCornerRadius;
						y1 = _TopScaled;
						x2 = _LeftScaled + _WidthScaled - iButtonCornerRadius;
						y2 = _TopScaled;

						path.AddLine(x1, y1, x2, y2);
						pathLight.AddLine(x1 + _ScaleX1, y1 + _ScaleY1, x2 - _ScaleX1, y2 + _ScaleY1);
						pathFocus.AddLine(x1 + _ScaleX2, y1 + _ScaleY2, x2 - _ScaleX2, y2 + _ScaleY2);

						// Close
						path.CloseFigure();
						pathFocus.CloseFigure();
						#endregion
					}
					break;
			}
		}

		/// <summary>
		/// The disabled state wins over everything and ignores the pushed and focused flags. When
		/// enabled, pushed with ChangeColor beats focused with ChangeColor, which beats the normal
		/// colors. A button that is both pushed and focused, with both modes set to ChangeColor,
		/// gets the pressed colors. Other display modes fall back to the normal colors here.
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
				else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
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
		/// Paints in a fixed order so later layers cover earlier ones: fill, then shading or a
		/// thick focus border, border, image, text and the focus marker. It changes
		/// graf.SmoothingMode and leaves it set to AntiAlias on return.
		/// </summary>
		public void DrawButton(Graphics graf, ButtonSettings.ButtonTypes eType, Color colorBackground, Color colorForeground, Color colorTopGradient, Color colorBottomGradient, Color colorBorder, int iBorderWidthScaled, bool bEnabled, bool bPushed, ButtonSettings.PressedDisplay ePressedDisplay, bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay, string strButtonImage, string strButtonPressedImage, string strButtonDisabledImage, string strButtonFocusedImage, int ImageHorzMargin, int ImageVertMargin, int ImageWidth, int ImageHeight, ITElement.ElementAlignment eImageAlignment, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, int TextHorzMargin, int TextVertMargin, ITElement.ElementAlignment eTextAlignment, string strButtonText, ITProgramCore Program, GraphicsPath path, GraphicsPath pathLight, GraphicsPath pathDark, GraphicsPath pathFocus)
		{
			// The gradient brushes are sized to the outline's bounds grown by one unit on each
			// side, so the gradient covers the whole filled shape. They are only created when
			// those bounds have positive size.
			RectangleF r = path.GetBounds();
			r.Inflate(1, 1);
 
			switch (eType)
			{
				case ButtonSettings.ButtonTypes.DefaultButton:
				case ButtonSettings.ButtonTypes.FlatButton:
					{
						#region Outline and Fill
						// A background with alpha 0 is skipped for these types, so nothing is
						// filled and whatever lies behind shows through.
						if (colorBackground.A != 0)
						{
							using (Brush b = new SolidBrush(colorBackground))
							{
								if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
								{
									// Rectangles are filled with antialiasing off so their edges
									// land on whole pixels. This mode stays in effect through
									// shading and border until antialiasing is switched on below.
									// Other shapes fill with whatever mode graf already had.
									graf.SmoothingMode = SmoothingMode.None;
									graf.FillRectangle(b, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
								}
								else
								{
									graf.FillPath(b, path);
								}
							}
						}
						#endregion
						break;
					}
				case ButtonSettings.ButtonTypes.RaisedButton:
					{
						#region Outline and Fill
						// Raised buttons fill the path even for rectangles; their edge shading is
						// added below.
						if (colorBackground.A != 0)
						{
							using (Brush b = new SolidBrush(colorBackground))
								graf.FillPath(b, path);
						}
						#endregion
						break;
					}
				case ButtonSettings.ButtonTypes.ChiseledButton:
					{
						#region Outline and Fill
						if (r.Width > 0 && r.Height > 0)
						{
							using (LinearGradientBrush linGrBrush = new LinearGradientBrush(r, colorBackground, colorBackground, 90.0f, false))
							{
								ColorBlend cblend = new ColorBlend();
								// The gradient is vertical (90 degrees). The top gradient color
								// fades into the background by 49 percent of the height, switches
								// abruptly to the bottom gradient color at 50 percent, then fades
								// back to the background at the bottom. This leaves a sharp crease
								// at mid height. The blend replaces the two colors passed to the
								// constructor.
								cblend.Positions = new float[] {0.0f, 0.49f, 0.50f, 1.0f};
								cblend.Colors = new Color[] {colorTopGradient, colorBackground, colorBottomGradient, colorBackground};

								linGrBrush.InterpolationColors = cblend;
								graf.FillPath(linGrBrush, path);
							}
						}
						#endregion
						break;
					}
				case ButtonSettings.ButtonTypes.GradientButton:
					{
						#region Outline and Fill
						if (r.Width > 0 && r.Height > 0)
						{
							using (LinearGradientBrush linGrBrush = new LinearGradientBrush(r, colorBackground, colorBackground, 90.0f, false))
							{
								ColorBlend cblend = new ColorBlend();
								// Three stops: top gradient color at the top, background in the
								// middle, bottom gradient color at the bottom.
								cblend.Positions = new float[] {0.0f, 0.50f, 1.0f};
								cblend.Colors = new Color[] {colorTopGradient, colorBackground, colorBottomGradient};

								linGrBrush.InterpolationColors = cblend;
								graf.FillPath(linGrBrush, path);
							}
						}
						#endregion
						break;
					}
				case ButtonSettings.ButtonTypes.EdgeButton:
					{
						#region Outline and Fill
						if (r.Width > 0 && r.Height > 0)
						{
							using (LinearGradientBrush linGrBrush = new LinearGradientBrush(r, colorBackground, colorBackground, 90.0f, false))
							{
								ColorBlend cblend = new ColorBlend();
								// Stops at one sixth and five sixths keep the middle band flat. On
								// bounds 60 units high, the top and bottom color ramps are each 10
								// units tall. Types with no case above get no fill but still
								// receive shading, border, image and text.
								cblend.Positions = new float[] {0.0f, 0.1666666666666666666666666667f, 0.8333333333333333333333333333f, 1.0f};
								cblend.Colors = new Color[] {colorTopGradient, colorBackground, colorBackground, colorBottomGradient};

								linGrBrush.InterpolationColors = cblend;
								graf.FillPath(linGrBrush, path);
							}
						}
						#endregion
						break;
					}
			}
 
			#region Shading
			// Raised buttons always get light and dark edges, with the grey values swapped when
			// pushed with ShowShading so the button looks sunken. They never get the thick focus
			// border. Other types draw both edge paths in the border color at double width only
			// when focused with ThickBorder. Pen widths use the horizontal step for both axes.
			if (eType == ButtonSettings.ButtonTypes.RaisedButton)
			{
				#region Shading Creation
				Color colorLight = Color.FromArgb(196, 196, 196);
				Color colorDark = Color.FromArgb(96, 96, 96);

				Color colorLine1 = colorLight;
				Color colorLine2 = colorDark;

				if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ShowShading)
				{
					colorLine1 = colorDark;
					colorLine2 = colorLight;
				}

				using (Pen p = new Pen(colorLine1, _ScaleX1))
				{				
					graf.DrawPath(p, pathLight);
				}
				using (Pen p = new Pen(colorLine2, _ScaleX1))
				{
					graf.DrawPath(p, pathDark);
				}
				#endregion
			}
			else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ThickBorder)
			{
				#region Shading Creation
				using (Pen p = new Pen(colorBorder, _ScaleX2))
				{
					graf.DrawPath(p, pathLight);
					graf.DrawPath(p, pathDark);
				}
				#endregion
			}
			#endregion

			#region Border
			// Zero or negative widths draw no border. For rectangles, width and height are reduced
			// by one because DrawRectangle covers width + 1 pixels; with left 0 and width 100 the
			// right line lands on x = 99.
			if (iBorderWidthScaled > 0)
			{
				using (Pen p = new Pen(colorBorder, iBorderWidthScaled))
				{
					if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
					{
						graf.DrawRectangle(p, _LeftScaled, _TopScaled, _WidthScaled - 1, _HeightScaled - 1);
					}
					else
					{
						graf.DrawPath(p, path);
					}
				}			
			}
			#endregion

			// Image and text are drawn antialiased, and this mode is still set on the Graphics
			// after the method returns.
			graf.SmoothingMode = SmoothingMode.AntiAlias;

			#region Button Image
			// The pushed image beats the disabled image, which beats the focused image, each only
			// when its string is non-empty. Otherwise the normal image is used.
			string strImagePath = strButtonImage;

			if (bPushed && strButtonPressedImage.Length > 0)
				strImagePath = strButtonPressedImage;
			else if (!bEnabled && strButtonDisabledImage.Length > 0)
				strImagePath = strButtonDisabledImage;
			else if (bFocused && strButtonFocusedImage.Length > 0)
				strImagePath = strButtonFocusedImage;

			// ConvertPathToITBPath is tried with false first and, if no file exists at that
			// result, with true. When neither file exists, the image is skipped without error and
			// text drawing continues.
			string strITBPath = Program.ConvertPathToITBPath(strImagePath, false);

			if (!File.Exists(strITBPath))
				strITBPath = Program.ConvertPathToITBPath(strImagePath, true);

			if (File.Exists(strITBPath))
			{
				// Any failure while loading, converting or drawing the image is logged under
				// "DrawButton" and swallowed, so the text and focus marker are still drawn.
				try
				{
					using (Image img = new Bitmap(strITBPath))
					{
						Image imgGray = null;

						// A grayscale copy is made only when the button is disabled and has no
						// dedicated disabled image. The copy is disposed right after drawing,
						// while the loaded bitmap is disposed by the using block.
						if (!bEnabled && strButtonDisabledImage.Length == 0)
							imgGray = GrayScaleImage.MakeGrayscale((Bitmap) img);							

						int x = 0;
						int y = 0;

						// Margins are clamped to 0 through 99 before scaling, so -5 becomes 0 and
						// 150 becomes 99.
						int marginX = ImageHorzMargin;
						if (marginX > 99)
							marginX = 99;
						if (marginX < 0)
							marginX = 0;
						marginX = _Scale.ScaleX(marginX);

						int marginY = ImageVertMargin;
						if (marginY > 99)
							marginY = 99;
						if (marginY < 0)
							marginY = 0;
						marginY = _Scale.ScaleY(marginY);

						// The drawn size is the bitmap's own size, scaled. A positive ImageWidth
						// or ImageHeight replaces that axis on its own, without keeping the aspect
						// ratio.
						int imageWidth = _Scale.ScaleX(img.Width);
						int imageHeight = _Scale.ScaleY(img.Height);

						if (ImageWidth > 0)
							imageWidth = _Scale.ScaleX(ImageWidth);
						if (ImageHeight > 0)
							imageHeight = _Scale.ScaleY(ImageHeight);

						// Margins apply only on edges the image is aligned to; centred axes ignore
						// them. For a 100-wide button, a 32-wide image and margin 4, UpperRight
						// gives x = left + 64 and UpperCenter gives x = left + 34. Unknown
						// alignments use the centred default. An image larger than the button gets
						// negative centred offsets and extends past both sides.
						switch (eImageAlignment)
						{
							case ITElement.ElementAlignment.UpperLeft:
								x = _LeftScaled + marginX;
								y = _TopScaled + marginY;
								break;
							case ITElement.ElementAlignment.UpperCenter:
								x = _LeftScaled + (_WidthScaled - imageWidth) / 2;
								y = _TopScaled + marginY;
								break;
							case ITElement.ElementAlignment.UpperRight:
								x = _LeftScaled + (_WidthScaled - imageWidth) - marginX;
								y = _TopScaled + marginY;
								break;
							case ITElement.ElementAlignment.MiddleLeft:
								x = _LeftScaled + marginX;
								y = _TopScaled + (_HeightScaled - imageHeight) / 2;
								break;
							case ITElement.ElementAlignment.MiddleCenter:
							default:
								x = _LeftScaled + (_WidthScaled - imageWidth) / 2;
								y = _TopScaled + (_HeightScaled - imageHeight) / 2;
								break;
							case ITElement.ElementAlignment.MiddleRight:
								x = _LeftScaled + (_WidthScaled - imageWidth) - marginX;
								y = _TopScaled + (_HeightScaled - imageHeight) / 2;
								break;
							case ITElement.ElementAlignment.LowerLeft:
								x = _LeftScaled + marginX;
								y = _TopScaled + (_HeightScaled - imageHeight) - marginY;
								break;
							case ITElement.ElementAlignment.LowerCenter:
								x = _LeftScaled + (_WidthScaled - imageWidth) / 2;
								y = _TopScaled + (_HeightScaled - imageHeight) - marginY;
								break;
							case ITElement.ElementAlignment.LowerRight:
								x = _LeftScaled + (_WidthScaled - imageWidth) - marginX;
								y = _TopScaled + (_HeightScaled - imageHeight) - marginY;
								break;
						}

						// A pushed button with ShowShading moves the image one step right and one
						// step down to match the sunken shading; both moves use the horizontal
						// step.
						if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ShowShading)
						{
							x = x + _ScaleX1;
							y = y + _ScaleX1;
						}

						Image imgSelected;

						imgSelected = img;

						if (imgGray != null)
							imgSelected = imgGray;

						graf.DrawImage(imgSelected, x, y, imageWidth, imageHeight); 

						if (imgGray != null)
							imgGray.Dispose();
					}
				}
				catch (Exception ex)
				{
					ErrorLogging.LogException("DrawButton", ex);
				}
			}
			#endregion

			#region Button Text
			// Font height and width are scaled on their own axes before the renderer is created.
			// The renderer is disposed after all lines are drawn.
			using (TextRenderPC tr = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
			{
				int x = 0;
				int y = 0;

				// Same 0 to 99 clamp as the image margins.
				int marginX = TextHorzMargin;
				if (marginX > 99)
					marginX = 99;
				if (marginX < 0)
					marginX = 0;
				marginX = _Scale.ScaleX(marginX);

				int marginY = TextVertMargin;
				if (marginY > 99)
					marginY = 99;
				if (marginY < 0)
					marginY = 0;
				marginY = _Scale.ScaleY(marginY);

				Size sizeRes = new Size();
				List<TextRenderPC.TextLine> splText = new List<TextRenderPC.TextLine>();

				// The wrap width is the button width minus one horizontal margin only. sizeRes
				// receives the size of the whole wrapped block, and splText receives its lines.
				tr.SplitText(graf, _WidthScaled - marginX, strButtonText, out sizeRes, out splText);

				// Block placement mirrors the image placement, using the block size from
				// SplitText.
				switch (eTextAlignment)
				{
					case ITElement.ElementAlignment.UpperLeft:
						x = _LeftScaled + marginX;
						y = _TopScaled + marginY;
						break;
					case ITElement.ElementAlignment.UpperCenter:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) / 2;
						y = _TopScaled + marginY;
						break;
					case ITElement.ElementAlignment.UpperRight:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) - marginX;
						y = _TopScaled + marginY;
						break;
					case ITElement.ElementAlignment.MiddleLeft:
						x = _LeftScaled + marginX;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) / 2;
						break;
					case ITElement.ElementAlignment.MiddleCenter:
					default:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) / 2;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) / 2;
						break;
					case ITElement.ElementAlignment.MiddleRight:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) - marginX;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) / 2;
						break;
					case ITElement.ElementAlignment.LowerLeft:
						x = _LeftScaled + marginX;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) - marginY;
						break;
					case ITElement.ElementAlignment.LowerCenter:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) / 2;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) - marginY;
						break;
					case ITElement.ElementAlignment.LowerRight:
						x = _LeftScaled + (_WidthScaled - sizeRes.Width) - marginX;
						y = _TopScaled + (_HeightScaled - sizeRes.Height) - marginY;
						break;
				}

				// Same one-step shift as the image when pushed with ShowShading.
				if (bPushed && ePressedDisplay == ButtonSettings.PressedDisplay.ShowShading)
				{
					x = x + _ScaleX1;
					y = y + _ScaleX1;
				}

				int iTop = 0;
				int iRowXMargin = 0;

				foreach (TextRenderPC.TextLine item in splText)
				{
					switch (eTextAlignment)
					{
						case ITElement.ElementAlignment.UpperLeft:
						case ITElement.ElementAlignment.MiddleLeft:
						case ITElement.ElementAlignment.LowerLeft:
							iRowXMargin = 0;
							break;
						case ITElement.ElementAlignment.UpperCenter:
						case ITElement.ElementAlignment.MiddleCenter:
						case ITElement.ElementAlignment.LowerCenter:
						default:
							iRowXMargin = (sizeRes.Width - item.TextSize.Width) / 2;
							break;
						case ITElement.ElementAlignment.UpperRight:
						case ITElement.ElementAlignment.MiddleRight:
						case ITElement.ElementAlignment.LowerRight:
							iRowXMargin = sizeRes.Width - item.TextSize.Width;
							break;
					}

					// The current clip bounds are truncated to integers and passed with every
					// line.
					RectangleF rrc = graf.ClipBounds;
					Rectangle rc = new Rectangle((int) rrc.Left, (int) rrc.Top, (int) rrc.Width, (int) rrc.Height);
					tr.DrawText(graf, item.Text, x + iRowXMargin, y + iTop, colorForeground, rc);
					// Lines are stacked by each line's own height, so lines of different heights
					// don't overlap.
					iTop = iTop + item.TextSize.Height;
				}
			}
			#endregion

			#region Focus State
			// Only the Rectangle focus display draws this dotted marker. ThickBorder is drawn in
			// the shading step above, and ChangeColor only affects DetermineColors.
			if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.Rectangle)
			{
				Color colorFocusRectangle;

				// The color is the RGB inverse of the background and fully opaque, ignoring the
				// background's alpha. A background of (30, 144, 255) gives (225, 111, 0).
				colorFocusRectangle = Color.FromArgb(255 - colorBackground.R, 255 - colorBackground.G, 255 - colorBackground.B);

				using (Pen p = new Pen(colorFocusRectangle, _ScaleX1))
				{
					p.DashStyle = DashStyle.Dot;

					SmoothingMode genModOld = graf.SmoothingMode;
					// Smoothing is set to Default for the dotted line and restored afterwards,
					// keeping the mode used for image and text.
					graf.SmoothingMode = SmoothingMode.Default;

					if (_Shape == ButtonSettings.ButtonShapes.Rectangle)
					{
						// The rectangle marker starts one step inside the top left corner and is
						// three steps smaller. With left 0, width 100 and unit steps it spans x
						// from 1 to 98, one pixel inside the border. Other shapes use the focus
						// path, built two steps inside the outline.
						graf.DrawRectangle(p, _LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - _ScaleX2 - _ScaleX1, _HeightScaled - _ScaleY2 - _ScaleY1);
					}
					else
					{
						graf.DrawPath(p, pathFocus);
					}

					graf.SmoothingMode = genModOld;
				}
			}
			#endregion
		}
	}
}
