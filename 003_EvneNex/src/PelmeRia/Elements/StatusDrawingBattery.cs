/*
 * Draws a battery charge indicator into a fixed rectangle on a GDI+ Graphics surface, in one of
 * several visual styles chosen by an integer display type. The constructor stores the already
 * scaled bounds and caches the scaled sizes of one and two units, which every style routine reuses
 * when it places its parts. DrawBattery is the only public entry point and passes its arguments on
 * to one private routine per style. The shape styles pick the foreground colour by comparing Level
 * with CriticalLevel and then WarningLevel, fill the background only when its alpha is non-zero,
 * and draw the border last so it sits over everything. The bounds are set only in the constructor,
 * so a moved or resized element needs a new instance.
 */
using System.Drawing;

using LandaTro;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace PelmeRia.Elements
	{
	/// <summary>
	/// Holds the element's scaled geometry for the drawing routines; it keeps no state about the
	/// level or colours between calls.
	/// </summary>
	internal class StatusDrawingBattery
		{
		//------------------------------------------------------------------------------

		private ScaleFactor _Scale;
		/// <summary>
		/// Position and size are stored as given and already in device pixels, so the routines add
		/// scaled offsets to them without scaling them again.
		/// </summary>
		private int _LeftScaled;
		private int _TopScaled;
		private int _WidthScaled;
		private int _HeightScaled;
		/// <summary>
		/// Scaled sizes of one and two units, computed once in the constructor so each draw does
		/// not call ScaleX or ScaleY for every point.
		/// </summary>
		private int _ScaleX1;
		private int _ScaleX2;
		private int _ScaleY1;
		private int _ScaleY2;
		private int _ScaleXMinus1;
		private int _ScaleYMinus1;

		//------------------------------------------------------------------------------

		public StatusDrawingBattery(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
			{
			_Scale = Scale;
			_LeftScaled = LeftScaled;
			_TopScaled = TopScaled;
			_WidthScaled = WidthScaled;
			_HeightScaled = HeightScaled;
			// These cached values are the only link to the scale after construction, apart from
			// the direct _Scale calls in the Android 2 circle and the font size.
			_ScaleX1 = _Scale.ScaleX(1);
			_ScaleX2 = _Scale.ScaleX(2);
			_ScaleY1 = _Scale.ScaleY(1);
			_ScaleY2 = _Scale.ScaleY(2);
			_ScaleXMinus1 = _Scale.ScaleX(-1);
			_ScaleYMinus1 = _Scale.ScaleY(-1);
			}
		
		//------------------------------------------------------------------------------
		
		public void DrawBattery(int iDisplayType, Graphics graf , Color colorBackground,  Color colorNormal,  Color colorWarning,  Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC,  Color colorBorder,  int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
			{
			// Type 1 is a horizontal icon, 2 and 3 are rounded and vertical styles, 4 is a line
			// drawing, 6 is a black-bodied icon and 9 is an image file; 5, 7, 8 and any other
			// value fall through to the percent text.
			switch(iDisplayType)
				{
				case 1:
					DrawBatteryIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
					break;

				case 2:
					DrawBatteryAndroid2(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
					break;

				case 3:
					DrawBatteryAndroid4(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
					break;

				case 4:
					DrawBatteryWindowsMobile(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
					break;

				case 6:
					DrawBatteryIOS(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
					break;

				// The image style takes no level, thresholds or foreground colours, so it looks
				// the same at any charge.
				case 9:
					DrawBatteryCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
					break;
				// Only the text style uses the font and alignment arguments; every other case
				// ignores them.
				default:
					DrawBatteryPercent(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
					break;
				}
			}

		private void DrawBatteryIcon(Graphics graf , Color colorBackground,  Color colorNormal,  Color colorWarning,  Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC,  Color colorBorder,  int iBorderWidthScaled)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			Color colorFGround = colorNormal;
			// Critical is tested first, so a level below both thresholds is critical. With
			// WarningLevel 30 and CriticalLevel 10, level 5 is critical, 20 is warning and 30 is
			// normal, because both tests are strict.
			if(Level < CriticalLevel) colorFGround = colorCritical;
			else if(Level < WarningLevel) colorFGround = colorWarning;

				//Fllen des Rechteckes
			if(colorBackground.A != 0)
				{
				using(Brush GroundBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(GroundBrush, rect);
					}
				}

			// The body is inset one unit at left and top, and its width loses three units so the
			// terminal fits inside the element on the right. At scale 1 with a 40 by 16 element
			// the body is 37 by 14.
			Rectangle Battery = new Rectangle(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - 3 * _ScaleX1, _HeightScaled - 2 * _ScaleY1);
			using(Brush BatteryFill = new SolidBrush(Color.FromArgb(32, 32, 32)))
				{
				graf.FillRectangle(BatteryFill, Battery);
				}
			using(Pen BatteryPen = new Pen(colorFGround, _ScaleX1))
				{
				graf.DrawRectangle(BatteryPen, Battery);
				}

			// The terminal starts at the body's right edge, is two units plus one pixel wide and
			// is inset two units at top and bottom; in the example it is 3 by 10.
			Rectangle BatteryArea = new Rectangle(Battery.Right, Battery.Top + _ScaleY2, _ScaleX2 + 1, Battery.Height - 2 * _ScaleY2);
			using(Brush BatteryAreaBrush = new SolidBrush(colorFGround))
				{
				graf.FillRectangle(BatteryAreaBrush, BatteryArea);
				}

			// The fill area is the body less a two-unit margin on each side, 33 pixels in the
			// example. Level 50 gives 33*50/100 = 16 after integer division. Level is used as
			// given here; only the percent style clamps it.
			int iLevelWidth = Battery.Width - 2 * _ScaleX2;
			iLevelWidth = iLevelWidth * Level / 100;
			// Low levels round to zero width, and negative levels give a negative width; either
			// way no fill is drawn.
			if(iLevelWidth > 0)
				{
				// One pixel is added to width and height because DrawRectangle covers one pixel
				// more than FillRectangle for the same size, so the fill reaches the far edge of
				// the margin.
				Rectangle BatteryLevel = new Rectangle(Battery.Left + _ScaleX2, Battery.Top + _ScaleY2, iLevelWidth + 1, Battery.Height - 2 * _ScaleY2 + 1);
				using(Brush BatteryLevelBrush = new SolidBrush(colorFGround))
					{
					graf.FillRectangle(BatteryLevelBrush, BatteryLevel);
					}
				}

			if(bShowAC)
				{
				// The bolt area is the body inset three units on each side and two units at top
				// and bottom, so the bolt is drawn over the level fill.
				Rectangle ACRect = new Rectangle(Battery.Left + 3 * _ScaleX1, Battery.Top + _ScaleY2, Battery.Width - 6 * _ScaleX1, Battery.Height - 2 * _ScaleY2);
				// The seven points trace a lightning bolt: top at a third of the width, down to
				// the left middle, right to the third, down to the bottom, up to the right middle,
				// back to the centre, and up to the top right before the polygon closes.
				Point[] ThunderPoints = new Point[7];
				ThunderPoints[0] = new Point(ACRect.Left + ACRect.Width / 3, ACRect.Top);
				ThunderPoints[1] = new Point(ACRect.Left, ACRect.Top + ACRect.Height / 2);
				ThunderPoints[2] = new Point(ThunderPoints[0].X, ThunderPoints[1].Y);
				ThunderPoints[3] = new Point(ThunderPoints[0].X - _ScaleX1, ACRect.Bottom);
				ThunderPoints[4] = new Point(ACRect.Left + ACRect.Width - _ScaleX1, ThunderPoints[1].Y);
				ThunderPoints[5] = new Point(ACRect.Left + ACRect.Width / 2, ThunderPoints[1].Y);
				ThunderPoints[6] = new Point(ThunderPoints[4].X, ThunderPoints[0].Y);
				using(Brush ThunderFill = new SolidBrush(Color.White))
					{
					graf.FillPolygon(ThunderFill, ThunderPoints);
					}
				}

			// The border is drawn last and around the whole element, so it overlaps the body and
			// any bolt at the edges.
			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryAndroid2(Graphics graf , Color colorBackground,  Color colorNormal,  Color colorWarning,  Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC,  Color colorBorder,  int iBorderWidthScaled)
			{
			// The body and the round terminal use this fixed dark grey; only the level fill uses
			// the threshold colour.
			Color colorCircleFGround = Color.FromArgb(64, 64, 64);
			Color colorFGround = colorNormal;
			if(Level < CriticalLevel) colorFGround = colorCritical;
			else if(Level < WarningLevel) colorFGround = colorWarning;

			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

				//Fllen des Rechteckes
			if(colorBackground.A != 0)
				{
				using(Brush GroundBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(GroundBrush, rect);
					}
				}

			// The corner radius is a fixed pixel count and does not go through _Scale, so the
			// corners keep the same size at every scale.
			int iEdgeSize = 4;

			// The body starts two units right of the element's left edge, leaving that strip to
			// the circle drawn below.
			Rectangle backrect = new Rectangle(_LeftScaled + 2 * _ScaleX1, _TopScaled, _WidthScaled - 2 * _ScaleX1, _HeightScaled);

			// The rounded outline is built clockwise from the top edge, with a quarter arc at each
			// corner. The iEdgeSize > 0 guards let a radius of zero give square corners without
			// degenerate arcs.
			GraphicsPath Base = new GraphicsPath();
			Base.AddLine(backrect.Left + iEdgeSize, backrect.Top, backrect.Right - iEdgeSize, backrect.Top);
			if(iEdgeSize > 0) Base.AddArc(Rectangle.FromLTRB(backrect.Right - iEdgeSize, backrect.Top, backrect.Right, backrect.Top + iEdgeSize), -90, 90);
			Base.AddLine(backrect.Right, backrect.Top + iEdgeSize, backrect.Right, backrect.Bottom - iEdgeSize);
			if(iEdgeSize > 0) Base.AddArc(Rectangle.FromLTRB(backrect.Right - iEdgeSize, backrect.Bottom - iEdgeSize, backrect.Right, backrect.Bottom), 0, 90);
			Base.AddLine(backrect.Right - iEdgeSize, backrect.Bottom, backrect.Left + iEdgeSize, backrect.Bottom);
			if(iEdgeSize > 0) Base.AddArc(Rectangle.FromLTRB(backrect.Left, backrect.Bottom - iEdgeSize, backrect.Left + iEdgeSize, backrect.Bottom), 90, 90);
			Base.AddLine(backrect.Left, backrect.Bottom - iEdgeSize, backrect.Left, backrect.Top + iEdgeSize);
			if(iEdgeSize > 0) Base.AddArc(Rectangle.FromLTRB(backrect.Left, backrect.Top, backrect.Left + iEdgeSize, backrect.Top + iEdgeSize), 180, 90);
			Base.CloseFigure();

			// GetPoints flattens the path into a polygon, which is filled and then outlined in the
			// same colour so the edge pixels match the fill.
			using(Brush fill = new SolidBrush(colorCircleFGround)) graf.FillPolygon(fill, Base.GetPoints());
			using(Pen border = new Pen(colorCircleFGround, _ScaleX1)) graf.DrawPolygon(border, Base.GetPoints());

			// The circle sits at the element's left edge and is inset three units at top and
			// bottom. Its width also comes from ScaleY, so it stays round even when the X and Y
			// scales differ.
			Rectangle circlerect = new Rectangle(_LeftScaled, backrect.Top + _Scale.ScaleY(3), _Scale.ScaleY(8), backrect.Height - _Scale.ScaleY(6));
				
			using(Brush cfill = new SolidBrush(colorCircleFGround)) graf.FillEllipse(cfill, circlerect);

			//Zeichnen des Fllstandes

			backrect.Inflate(-_ScaleX1, -_ScaleY1);

			// The width is measured after the body was shrunk by one unit on each side. With a
			// 36-pixel inner width, level 75 gives 36*75/100 = 27.
			int iLevelWidth = 0;
			if(Level > 0) iLevelWidth = backrect.Width * Level / 100;
			if(iLevelWidth > 0)
				{
				int iTipp = 2;
				int iCylE = 2;
				// The left corners are rounded only when the fill covers the full width. A partial
				// fill has a square left edge, where it meets the empty part of the body.
				if(iLevelWidth < backrect.Width) iCylE = 0;

				// The fill is anchored at the body's right edge and grows leftward toward the
				// circle as the level rises.
				Rectangle BatteryLevel = new Rectangle(backrect.Right - iLevelWidth, backrect.Top, iLevelWidth, backrect.Height);

				GraphicsPath Levelpath = new GraphicsPath();
				// The right end of the fill has corners of radius iTipp, traced in the same
				// clockwise order as the body outline.
				Levelpath.AddLine(BatteryLevel.Left + iCylE, BatteryLevel.Top, BatteryLevel.Right - iTipp, BatteryLevel.Top);
				if(iTipp > 0) Levelpath.AddArc(Rectangle.FromLTRB(BatteryLevel.Right - iTipp, BatteryLevel.Top, BatteryLevel.Right, BatteryLevel.Top + iTipp), -90, 90);
				Levelpath.AddLine(BatteryLevel.Right, BatteryLevel.Top + iTipp, BatteryLevel.Right, BatteryLevel.Bottom - iTipp);
				if(iTipp > 0) Levelpath.AddArc(Rectangle.FromLTRB(BatteryLevel.Right - iTipp, BatteryLevel.Bottom - iTipp, BatteryLevel.Right, BatteryLevel.Bottom), 0, 90);
				Levelpath.AddLine(BatteryLevel.Right - iTipp, BatteryLevel.Bottom, BatteryLevel.Left + iCylE, BatteryLevel.Bottom);
				if(iCylE > 0) Levelpath.AddArc(Rectangle.FromLTRB(BatteryLevel.Left, BatteryLevel.Bottom - iCylE, BatteryLevel.Left + iCylE, BatteryLevel.Bottom), 90, 90);
				Levelpath.AddLine(BatteryLevel.Left, BatteryLevel.Bottom - iEdgeSize, BatteryLevel.Left, BatteryLevel.Top + iEdgeSize);
				if(iCylE > 0) Levelpath.AddArc(Rectangle.FromLTRB(BatteryLevel.Left, BatteryLevel.Top, BatteryLevel.Left + iCylE, BatteryLevel.Top + iCylE), 180, 90);
				Levelpath.CloseFigure();

				// The outline is drawn before the fill, so the fill covers the inner half of the
				// pen stroke.
				using(Pen LevelPen = new Pen(colorFGround, _ScaleX1))
					graf.DrawPolygon(LevelPen, Levelpath.GetPoints());

				using(Brush LevelPen = new SolidBrush(colorFGround))
					graf.FillPolygon(LevelPen, Levelpath.GetPoints());
				}

			if(bShowAC)
				{
				// A dark patch over the right two thirds of the body hides the level fill there,
				// so the white bolt stands out at any charge.
				Rectangle ACRect = new Rectangle(backrect.Left + backrect.Width / 3, _TopScaled + backrect.Height / 4 + _ScaleY1, 2 * backrect.Width / 3 + _ScaleY2, backrect.Height - 2 * (backrect.Height / 4) + _ScaleY1);
				using(Brush Backfill = new SolidBrush(colorCircleFGround))
					{
					graf.FillRectangle(Backfill, ACRect);
					}

				// Same bolt shape as the icon style, but its top point is at half the width of the
				// patch and its right side is inset two units.
				Point[] ThunderPoints = new Point[7];
				ThunderPoints[0] = new Point(ACRect.Left + ACRect.Width / 2, ACRect.Top);
				ThunderPoints[1] = new Point(ACRect.Left + _ScaleX1, ACRect.Top + ACRect.Height / 2);
				ThunderPoints[2] = new Point(ThunderPoints[0].X, ThunderPoints[1].Y);
				ThunderPoints[3] = new Point(ThunderPoints[0].X - _ScaleX1, ACRect.Bottom);
				ThunderPoints[4] = new Point(ACRect.Left + ACRect.Width - _ScaleX2, ThunderPoints[1].Y);
				ThunderPoints[5] = new Point(ACRect.Left + ACRect.Width / 2, ThunderPoints[1].Y);
				ThunderPoints[6] = new Point(ThunderPoints[4].X, ThunderPoints[0].Y);

				using(Brush ThunderFill = new SolidBrush(Color.White))
					{
					graf.FillPolygon(ThunderFill, ThunderPoints);
					}
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryAndroid4(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

				//Fllen des Rechteckes
			if(colorBackground.A != 0)
				{
				using(Brush GroundBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(GroundBrush, rect);
					}
				}

			// Body, outline and cap all use this fixed dark colour; only the level fill uses the
			// threshold colour.
			Color colorCircleFGround = Color.FromArgb(68, 64, 68);
			Color colorFGround = colorNormal;
			if(Level < CriticalLevel) colorFGround = colorCritical;
			else if(Level < WarningLevel) colorFGround = colorWarning;

			// The battery is upright: the body starts two units below the top, leaving a strip for
			// the cap.
			Rectangle Battery = new Rectangle(_LeftScaled, _TopScaled + _ScaleY2, _WidthScaled, _HeightScaled - _ScaleY2);
			using(Brush BatteryFill = new SolidBrush(colorCircleFGround)) graf.FillRectangle(BatteryFill, Battery);
			using(Pen BatteryPen = new Pen(colorCircleFGround, _ScaleX1)) graf.DrawRectangle(BatteryPen, Battery);

			// The cap spans the body's width less two units on each side and fills the strip left
			// above the body.
			Rectangle BatteryArea = new Rectangle(Battery.Left + _ScaleX2, _TopScaled, Battery.Width - 2 * _ScaleX2 + 1, _ScaleY2);
			using(Brush BatteryAreaBrush = new SolidBrush(colorCircleFGround))
				{
				graf.FillRectangle(BatteryAreaBrush, BatteryArea);
				}

			// The level sets a height, and the fill rises from the bottom. With a 20-pixel element
			// at scale 1, the body is 18 high and level 50 fills the lower 9 pixels.
			int iLevelWidth = Battery.Height;
			iLevelWidth = iLevelWidth * Level / 100;
			if(iLevelWidth > 0)
				{
				// One pixel is added to the width so the fill also covers the right edge of the
				// outline drawn around the body.
				Rectangle BatteryLevel = new Rectangle(Battery.Left, Battery.Bottom - iLevelWidth, Battery.Width + 1, iLevelWidth);
				using(Brush BatteryLevelBrush = new SolidBrush(colorFGround))
					{
					graf.FillRectangle(BatteryLevelBrush, BatteryLevel);
					}
				}

			if(bShowAC)
				{
				// The bolt area is the body inset one unit on each side. The top and bottom points
				// are pulled in by a further unit so the tips stay inside the body.
				Rectangle ACRect = new Rectangle(Battery.Left + _ScaleX1, Battery.Top + _ScaleY1, Battery.Width - _ScaleX2, Battery.Height - _ScaleY2);
				Point[] ThunderPoints = new Point[7];
				ThunderPoints[0] = new Point(ACRect.Left + ACRect.Width / 3, ACRect.Top + _ScaleY1);
				ThunderPoints[1] = new Point(ACRect.Left, ACRect.Top + ACRect.Height / 2);
				ThunderPoints[2] = new Point(ThunderPoints[0].X, ThunderPoints[1].Y);
				ThunderPoints[3] = new Point(ThunderPoints[0].X - _ScaleX1, ACRect.Bottom - _ScaleY1);
				ThunderPoints[4] = new Point(ACRect.Left + ACRect.Width, ThunderPoints[1].Y);
				ThunderPoints[5] = new Point(ACRect.Left + ACRect.Width / 2, ThunderPoints[1].Y);
				ThunderPoints[6] = new Point(ThunderPoints[4].X, ThunderPoints[0].Y);
				using(Brush ThunderFill = new SolidBrush(Color.White))
					{
					graf.FillPolygon(ThunderFill, ThunderPoints);
					}
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryWindowsMobile(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

				//Fllen des Rechteckes
			if(colorBackground.A != 0)
				{
				using(Brush GroundBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(GroundBrush, rect);
					}
				}

			Color colorFGround = colorNormal;
			if(Level < CriticalLevel) colorFGround = colorCritical;
			else if(Level < WarningLevel) colorFGround = colorWarning;

			// The whole style is made of lines drawn with a pen two units wide in the threshold
			// colour; no shape in this style is filled.
			using(Pen BatteryPen = new Pen(colorFGround, _ScaleX2))
				{
				// The eight points form an open outline. It starts at the bottom right, runs left,
				// steps out to a nub on the left side, returns and runs to the top right, and the
				// right side is left open.
				Point[] RectPoints = new Point[8];
				RectPoints[0] = new Point(_LeftScaled + _WidthScaled, _TopScaled + _HeightScaled - _ScaleY2);
				RectPoints[1] = new Point(_LeftScaled + 2 * _ScaleX2, RectPoints[0].Y);
				RectPoints[2] = new Point(RectPoints[1].X, _TopScaled + _HeightScaled - 2 * _ScaleY2);
				RectPoints[3] = new Point(_LeftScaled + _ScaleX2, RectPoints[2].Y);
				RectPoints[4] = new Point(RectPoints[3].X, _TopScaled + 2 * _ScaleY2);
				RectPoints[5] = new Point(RectPoints[1].X, RectPoints[4].Y);
				RectPoints[6] = new Point(RectPoints[1].X, _TopScaled + _ScaleY2);
				RectPoints[7] = new Point(RectPoints[0].X, RectPoints[6].Y);

				graf.DrawLines(BatteryPen, RectPoints);

				// With AC shown, the charge bars are replaced by two small line figures, so the
				// level does not appear while charging.
				if(bShowAC)
					{
					Point[] CkingPoints = new Point[3];
					// A line drops one unit inside the right edge from the top to the middle
					// height, then turns left three units.
					CkingPoints[0] = new Point(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled);
					CkingPoints[1] = new Point(CkingPoints[0].X, _TopScaled + _HeightScaled / 2);
					CkingPoints[2] = new Point(_LeftScaled + _WidthScaled - 4 * _ScaleX1, CkingPoints[1].Y);
					graf.DrawLines(BatteryPen, CkingPoints);

					// A second open polyline is drawn around the middle height, between six and
					// four units from the right edge.
					Point[] AkuPoints = new Point[6];
					AkuPoints[0] = new Point(_LeftScaled + _WidthScaled - 6 * _ScaleX1, _TopScaled + _HeightScaled / 2 - _ScaleY2);
					AkuPoints[1] = new Point(_LeftScaled + _WidthScaled - 4 * _ScaleX1, AkuPoints[0].Y);
					AkuPoints[2] = new Point(AkuPoints[1].X, AkuPoints[1].Y - _ScaleY1);
					AkuPoints[3] = new Point(AkuPoints[1].X, _TopScaled + _HeightScaled / 2 + 2 * _ScaleY2 - _ScaleY1);
					AkuPoints[4] = new Point(AkuPoints[1].X, AkuPoints[3].Y - _ScaleY1);
					AkuPoints[5] = new Point(AkuPoints[0].X, AkuPoints[4].Y);
					graf.DrawLines(BatteryPen, AkuPoints);
					}
				else
					{
					// Up to four vertical bars, one for each full 20 percent, start six units from
					// the left and are three units apart. Level 65 draws three bars and level 19
					// draws none.
					int iTop = _TopScaled + 2 * _ScaleY2;
					int iBottom = _TopScaled + _HeightScaled - 2 * _ScaleY2;
					int iLeft = _LeftScaled + 3 * _ScaleX2;
					int iOffsetX = _ScaleX2 + _ScaleX1;

					if(Level >= 20) { graf.DrawLine(BatteryPen, iLeft, iBottom, iLeft, iTop);}
					if(Level >= 40) { iLeft += iOffsetX; graf.DrawLine(BatteryPen, iLeft, iBottom, iLeft, iTop);}
					if(Level >= 60) { iLeft += iOffsetX; graf.DrawLine(BatteryPen, iLeft, iBottom, iLeft, iTop);}
					if(Level >= 80) { iLeft += iOffsetX; graf.DrawLine(BatteryPen, iLeft, iBottom, iLeft, iTop);}
					}
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryIOS(Graphics graf , Color colorBackground,  Color colorNormal,  Color colorWarning,  Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC,  Color colorBorder,  int iBorderWidthScaled)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			Color colorFGround = colorNormal;
			if(Level < CriticalLevel) colorFGround = colorCritical;
			else if(Level < WarningLevel) colorFGround = colorWarning;

				//Fllen des Rechteckes
			if(colorBackground.A != 0)
				{
				using(Brush GroundBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(GroundBrush, rect);
					}
				}

			// Same body geometry as the icon style, but filled with pure black.
			Rectangle Battery = new Rectangle(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - 3 * _ScaleX1, _HeightScaled - 2 * _ScaleY1);
			using(Brush BatteryFill = new SolidBrush(Color.Black))
				{
				graf.FillRectangle(BatteryFill, Battery);
				}
			using(Pen BatteryPen = new Pen(colorFGround, _ScaleX1))
				{
				graf.DrawRectangle(BatteryPen, Battery);
				}

			// The terminal is outlined, not filled. It is two units wide, starts three units below
			// the body's top, and its height is the body's height less six units.
			Rectangle BatteryArea = new Rectangle(Battery.Right, Battery.Top + _ScaleY2 + _ScaleY1, _ScaleX2, Battery.Height - 3 * _ScaleY2);
			using(Pen BatteryAreaPen = new Pen(colorFGround, _ScaleX1))
				{
				graf.DrawRectangle(BatteryAreaPen, BatteryArea);
				}

			// Same fill-width rule as the icon style: the body width less four units, scaled by
			// Level with integer division.
			int iLevelWidth = Battery.Width - 2 * _ScaleX2;
			iLevelWidth = iLevelWidth * Level / 100;
			if(iLevelWidth > 0)
				{
				Rectangle BatteryLevel = new Rectangle(Battery.Left + _ScaleX2, Battery.Top + _ScaleY2, iLevelWidth + 1, Battery.Height - 2 * _ScaleY2 + 1);
				using(Brush BatteryLevelBrush = new SolidBrush(colorFGround))
					{
					graf.FillRectangle(BatteryLevelBrush, BatteryLevel);
					}
				}

			if(bShowAC)
				{
				Rectangle ACRect = new Rectangle(Battery.Left + 3 * _ScaleX1, Battery.Top + _ScaleY2, Battery.Width - 6 * _ScaleX1, Battery.Height - 2 * _ScaleY2);
				Point[] ThunderPoints = new Point[7];
				ThunderPoints[0] = new Point(ACRect.Left + ACRect.Width / 3, ACRect.Top);
				ThunderPoints[1] = new Point(ACRect.Left, ACRect.Top + ACRect.Height / 2);
				ThunderPoints[2] = new Point(ThunderPoints[0].X, ThunderPoints[1].Y);
				ThunderPoints[3] = new Point(ThunderPoints[0].X - _ScaleX1, ACRect.Bottom);
				ThunderPoints[4] = new Point(ACRect.Left + ACRect.Width - _ScaleX1, ThunderPoints[1].Y);
				ThunderPoints[5] = new Point(ACRect.Left + ACRect.Width / 2, ThunderPoints[1].Y);
				ThunderPoints[6] = new Point(ThunderPoints[4].X, ThunderPoints[0].Y);
				// Unlike the other styles, this bolt is black, drawn over the coloured level fill.
				using(Brush ThunderFill = new SolidBrush(Color.Black))
					{
					graf.FillPolygon(ThunderFill, ThunderPoints);
					}
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryPercent(Graphics graf , Color colorBackground,  Color colorNormal,  Color colorWarning,  Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC,  Color colorBorder,  int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, ITElement.ElementAlignment TextAlignment)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
			if(colorBackground.A != 0)
				{
				using(Brush bgrBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(bgrBrush, rect);
					}
				}

			// The font is created for each call and disposed when the text has been drawn; its
			// height and width go through the element's scale.
			using(TextRenderCE textFont = new TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
				{
				int x = 0;
				int y = 0;

				// Level is clamped before formatting, so 120 shows as "100%" and -5 as "0%".
				int iLevel = Level;
				if(iLevel > 100) iLevel = 100;
				if(iLevel < 0) iLevel = 0;
				string strLevel = iLevel.ToString() + "%";

				// The measured text size sets the position; text wider or taller than the element
				// gets a negative offset and overhangs it.
				Size TextSize = textFont.GetTextSize(graf, strLevel);
				// Each alignment places the text against the element's edges or its centre. For
				// Center, a 60-pixel width with 24-pixel text gives x = left + 18. Any alignment
				// not listed here leaves x and y at 0, the Graphics origin.
				switch(TextAlignment)
					{
					case ITElement.ElementAlignment.Center:
						x = _LeftScaled + (_WidthScaled - TextSize.Width) / 2;
						y = _TopScaled + (_HeightScaled - TextSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.LowerCenter:
						x = _LeftScaled + (_WidthScaled - TextSize.Width) / 2;
						y = _TopScaled + _HeightScaled - TextSize.Height;
						break;
					case ITElement.ElementAlignment.LowerLeft:
						x = _LeftScaled;
						y = _TopScaled + _HeightScaled - TextSize.Height;
						break;
					case ITElement.ElementAlignment.LowerRight:
						x = _LeftScaled + _WidthScaled - TextSize.Width;
						y = _TopScaled + _HeightScaled - TextSize.Height;
						break;
					case ITElement.ElementAlignment.MiddleLeft:
						x = _LeftScaled;
						y = _TopScaled + (_HeightScaled - TextSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.MiddleRight:
						x = _LeftScaled + _WidthScaled - TextSize.Width;
						y = _TopScaled + (_HeightScaled - TextSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.UpperCenter:
						x = _LeftScaled + (_WidthScaled - TextSize.Width) / 2;
						y = _TopScaled;
						break;
					case ITElement.ElementAlignment.UpperLeft:
						x = _LeftScaled;
						y = _TopScaled;
						break;
					case ITElement.ElementAlignment.UpperRight:
						x = _LeftScaled + _WidthScaled - TextSize.Width;
						y = _TopScaled;
						break;
					}

				// The text always uses colorNormal; the warning and critical thresholds do not
				// affect this style.
				textFont.DrawText(graf, strLevel, x, y, colorNormal, new Rectangle());
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}

		private void DrawBatteryCustomImage(Graphics graf , Color colorBackground, string strCustomImage, Color colorBorder,  int iBorderWidthScaled, ITProgramCore Program)
			{
			Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
			if(colorBackground.A != 0)
				{
				using(Brush bgrBrush = new SolidBrush(colorBackground))
					{
					graf.FillRectangle(bgrBrush, rect);
					}
				}

			// The path is converted with false first, and with true only when no file exists at
			// the first result.
			string strImgPath = Program.ConvertPathToITBPath(strCustomImage, false);
			if(System.IO.File.Exists(strImgPath) == false)
				strImgPath = Program.ConvertPathToITBPath(strCustomImage, true);

			// If neither converted path exists, only the background and border are drawn, and no
			// error is raised.
			if(System.IO.File.Exists(strImgPath))
				{
				DrawTransparentImage.DrawImage(graf, rect, strImgPath, 0, false);
				}

			if(iBorderWidthScaled > 0)
				{
				using(Pen BorderPen = new Pen(colorBorder, iBorderWidthScaled))
					{
					graf.DrawRectangle(BorderPen, rect);
					}
				}
			}
		}
	}
