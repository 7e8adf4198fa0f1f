/*
 * Draws a GSM registration indicator into a fixed, already-scaled rectangle on a Graphics supplied
 * by the caller. The constructor stores the rectangle and computes small offsets once from the
 * ScaleFactor. DrawGSMRegistered then picks one of three private renderers by the integer display
 * type, and falls back to the icon for unknown values. Each renderer paints in the same order: an
 * optional background fill, then the content (an antenna icon, a Y/N letter or an image file),
 * then an optional border, so the border stays on top. Renderers that change SmoothingMode restore
 * the caller's value before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using EvneNex;
using EvneNex.Elements;
using VeldeZo;
using NorsaTec;

namespace PelmeRia.Elements
{
	internal class StatusDrawingGSMRegistered
	{
		/// <summary>
		/// Kept so DrawRegisteredYN can pass the font height through ScaleY and the font width
		/// through ScaleX; the rectangle fields below are used as given, with no further scaling.
		/// </summary>
		private ScaleFactor _Scale;
		private int _LeftScaled;
		private int _TopScaled;
		private int _WidthScaled;
		private int _HeightScaled;

		/// <summary>
		/// Offsets of one and two units, computed once through the scale so the icon geometry can
		/// reuse them on every draw call.
		/// </summary>
		private int _ScaleX1;
		private int _ScaleX2;
		private int _ScaleY1;
		private int _ScaleY2;
		private int _ScaleXMinus1;
		private int _ScaleYMinus1;

		public StatusDrawingGSMRegistered(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
		{
			_Scale = Scale;
			_LeftScaled = LeftScaled;
			_TopScaled = TopScaled;
			_WidthScaled = WidthScaled;
			_HeightScaled = HeightScaled;

			// Variables
			_ScaleX1 = _Scale.ScaleX(1);
			_ScaleX2 = _Scale.ScaleX(2);
			_ScaleY1 = _Scale.ScaleY(1);
			_ScaleY2 = _Scale.ScaleY(2);
			_ScaleXMinus1 = _Scale.ScaleX(-1);
			_ScaleYMinus1 = _Scale.ScaleY(-1);
		}

		public void DrawGSMRegistered(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered,
			Color colorBorder, int iBorderWidthScaled, String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
			String strCustomImage, ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
		{
			// The integer is compared with the GSMRegistrationStyles enum values; a value that
			// matches none of them draws the icon, the same as Icon.
			switch (iDisplayType)
			{
				case (int)ITStaticStatus.GSMRegistrationStyles.Icon: // Icon
					DrawRegisteredIcon(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled);
					break;
				case (int)ITStaticStatus.GSMRegistrationStyles.YN: // Display Y/N
					DrawRegisteredYN(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
					break;
				case (int)ITStaticStatus.GSMRegistrationStyles.CustomImage: // Custom Image
					DrawRegisteredCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
					break;
				default:
					DrawRegisteredIcon(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled);
					break;
			}
		}


		/// <summary>
		/// Draws an antenna: a small dot at the horizontal centre, one third of the way down the
		/// box, a stick from the dot to the bottom edge, and a ring around the dot only when
		/// registered.
		/// </summary>
		private void DrawRegisteredIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered, 
			Color colorBorder, int iBorderWidthScaled)
		{
			// Preserve the Old Graphics Settings
			SmoothingMode OldSmoothingMode = graf.SmoothingMode;

			// Set the Graphics Settings
			graf.SmoothingMode = SmoothingMode.AntiAlias;

			Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			// Background
			if (colorBackground.A != 0)
			{
				// A fully transparent background (alpha 0) skips the fill, so whatever is already
				// on the Graphics shows through.
				using (Brush b = new SolidBrush(colorBackground))
				{
					graf.FillRectangle(b, r);
				}
			}

			// The centre sits at half the width and one third of the height; for example, r = (10,
			// 20, 30, 30) gives (25, 30).
			int CircleCenterX = r.Left + r.Width / 2;
			int CircleCenterY = r.Top + r.Height / 3;

			// Inflate grows the 1x1 rectangle on every side, so the dot measures 2 * _ScaleX2 + 1
			// by 2 * _ScaleY2 + 1 around the centre; with offsets of 2 it becomes (23, 28, 5, 5).
			Rectangle Point = new Rectangle(CircleCenterX, CircleCenterY, 1, 1);
			Point.Inflate(_ScaleX2, _ScaleY2);

			// The stick starts _ScaleX1 left of centre and is _ScaleX2 + 1 wide. Its height runs
			// from the centre to one pixel past r.Bottom; in the example that is 50 - 30 + 1 = 21.
			Rectangle StickPart = new Rectangle(CircleCenterX - _ScaleX1, CircleCenterY, _ScaleX2 + 1, r.Bottom - CircleCenterY + 1);

			Rectangle InnerCircle = new Rectangle(CircleCenterX, CircleCenterY, 1, 1);
			// Inflated twice as far as the dot. With offsets of 2 it spans 9 by 9 around the same
			// centre, which leaves a gap around the 5 by 5 dot even with the _ScaleX2-wide pen.
			InnerCircle.Inflate(2 * _ScaleX2, 2 * _ScaleY2);

			// Drawing Icon
			using (Brush b = new SolidBrush(colorNormal))
			{
				graf.FillEllipse(b, Point);
				graf.FillRectangle(b, StickPart);
			}
			// Only the registered state adds the ring; the unregistered state shows the bare dot
			// and stick.
			if (bRegistered)
			{
				using (Pen p = new Pen(colorNormal, _ScaleX2))
				{
					graf.DrawEllipse(p, InnerCircle);
				}
			}

			// Border
			if (iBorderWidthScaled > 0)
			{
				// Drawn after the content so it overlays it; a border width of 0 or less draws no
				// border at all.
				using (Pen p = new Pen(colorBorder, iBorderWidthScaled))
				{
					graf.DrawRectangle(p, r);
				}
			}

			// Restore the Old Graphics Settings
			graf.SmoothingMode = OldSmoothingMode;
		}

		/// <summary>
		/// Writes "Y" when registered and "N" otherwise. The text is measured first, so it can be
		/// placed in the box according to TextAlignment.
		/// </summary>
		private void DrawRegisteredYN(Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered,
			Color colorBorder, int iBorderWidthScaled,
			String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
			ITElement.ElementAlignment TextAlignment)
		{
			// Preserve the Old Graphics Settings
			SmoothingMode OldSmoothingMode = graf.SmoothingMode;

			// Set the Graphics Settings
			graf.SmoothingMode = SmoothingMode.AntiAlias;

			Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			// Background
			if (colorBackground.A != 0)
			{
				using (Brush b = new SolidBrush(colorBackground))
				{
					graf.FillRectangle(b, r);
				}
			}

			// The font height goes through ScaleY and the width through ScaleX; the renderer is
			// disposed at the end of the block.
			using (TextRenderPC TextRender = new TextRenderPC(FontName,
				_Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth),
				FontBold, FontItalic, FontUnderline, FontStrikeout))
			{
				int x = 0;
				int y = 0;
				String Text = bRegistered ? "Y" : "N";

				Size textSize = TextRender.GetTextSize(graf, Text);
				// Each case places the measured text against an edge or the centre. For example,
				// Center with left 10, width 30 and a text 12 wide gives x = 10 + (30 - 12) / 2 =
				// 19. A text wider than the box gives a negative offset, so the text starts left
				// of the box.
				switch (TextAlignment)
				{
					case ITElement.ElementAlignment.Center:
						x = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						y = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.LowerCenter:
						x = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						y = _TopScaled + _HeightScaled - textSize.Height;
						break;
					case ITElement.ElementAlignment.LowerLeft:
						x = _LeftScaled;
						y = _TopScaled + _HeightScaled - textSize.Height;
						break;
					case ITElement.ElementAlignment.LowerRight:
						x = _LeftScaled + _WidthScaled - textSize.Width;
						y = _TopScaled + _HeightScaled - textSize.Height;
						break;
					case ITElement.ElementAlignment.MiddleLeft:
						x = _LeftScaled;
						y = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.MiddleRight:
						x = _LeftScaled + _WidthScaled - textSize.Width;
						y = _TopScaled + (_HeightScaled - textSize.Height) / 2;
						break;
					case ITElement.ElementAlignment.UpperCenter:
						x = _LeftScaled + (_WidthScaled - textSize.Width) / 2;
						y = _TopScaled;
						break;
					case ITElement.ElementAlignment.UpperLeft:
						x = _LeftScaled;
						y = _TopScaled;
						break;
					case ITElement.ElementAlignment.UpperRight:
						x = _LeftScaled + _WidthScaled - textSize.Width;
						y = _TopScaled;
						break;
				}
				TextRender.DrawText(graf, Text, x, y, colorNormal);
			}

			// Border
			if (iBorderWidthScaled > 0)
			{
				using (Pen p = new Pen(colorBorder, iBorderWidthScaled))
				{
					graf.DrawRectangle(p, r);
				}
			}

			// Restore the Old Graphics Settings
			graf.SmoothingMode = OldSmoothingMode;
		}

		/// <summary>
		/// Draws an image file stretched over the box, between the background and the border.
		/// </summary>
		private void DrawRegisteredCustomImage(Graphics graf, Color colorBackground, String strCustomImage,
			Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
		{
			Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			// Background
			if (colorBackground.A != 0)
			{
				using (Brush b = new SolidBrush(colorBackground))
				{
					graf.FillRectangle(b, r);
				}
			}

			// Custom Image
			String strITBPath = Program.ConvertPathToITBPath(strCustomImage, false);
			if (!File.Exists(strITBPath))
			{
				// The path that ConvertPathToITBPath returns with false is tried first; the
				// variant with true is used only when no file exists at the first one.
				strITBPath = Program.ConvertPathToITBPath(strCustomImage, true);
			}
			if (File.Exists(strITBPath))
			{
				// Any exception while loading or drawing the image is caught and ignored, which
				// leaves only the background and the border.
				try
				{
					// The Bitmap is disposed right after drawing, so the file is loaded from disk
					// again on every call.
					using (Image img = new Bitmap(strITBPath))
					{
						graf.DrawImage(img, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
					}
				}
				catch
				{
				}
			}

			// Border
			if (iBorderWidthScaled > 0)
			{
				using (Pen p = new Pen(colorBorder, iBorderWidthScaled))
				{
					graf.DrawRectangle(p, r);
				}
			}
		}
	}
}
