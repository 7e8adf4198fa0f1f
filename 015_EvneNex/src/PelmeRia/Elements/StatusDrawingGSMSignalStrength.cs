/*
 * Draws a GSM signal-strength indicator for a level value into a fixed, already-scaled rectangle
 * on a Graphics supplied by the caller. DrawGSMSignalStrength uses the integer display type to
 * choose a triangle icon, a row of five bars, a percentage text or an image file, and draws the
 * icon for unknown types. The icon and bar renderers pick their colour from the level by one rule:
 * below CriticalLevel gives the critical colour, otherwise below WarningLevel the warning colour,
 * otherwise the normal colour. Every renderer fills the background first and draws the border
 * last; those that change SmoothingMode restore the caller's value.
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
	internal class StatusDrawingGSMSignalStrength
	{
		/// <summary>
		/// Used only by the percent renderer, to pass the font height through ScaleY and the font
		/// width through ScaleX.
		/// </summary>
		private ScaleFactor _Scale;
		private int _LeftScaled;
		private int _TopScaled;
		private int _WidthScaled;
		private int _HeightScaled;

		/// <summary>
		/// Offsets computed once through the scale. The icon uses them as pen width and margins,
		/// and the bars use them as gaps between bars.
		/// </summary>
		private int _ScaleX1;
		private int _ScaleX2;
		private int _ScaleY1;
		private int _ScaleY2;
		private int _ScaleXMinus1;
		private int _ScaleYMinus1;

		public StatusDrawingGSMSignalStrength(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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

		public void DrawGSMSignalStrength(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
			int WarningLevel, int CriticalLevel, int Level,
			Color colorBorder, int iBorderWidthScaled,
			String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
			String strCustomImage, ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
		{
			// Compared with the GSMSignalStrengthStyles values; an unmatched value draws the same
			// icon as Icon.
			switch (iDisplayType)
			{
				case (int)ITStaticStatus.GSMSignalStrengthStyles.Icon: // Icon
					DrawGSMSignalStrengthIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
					break;
				case (int)ITStaticStatus.GSMSignalStrengthStyles.Bars: // Signal bars
					DrawGSMSignalStrengthBars(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
					break;
				case (int)ITStaticStatus.GSMSignalStrengthStyles.Percent: // Percent
					DrawGSMSignalStrengthPercent(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled,
					FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
					break;
				case (int)ITStaticStatus.GSMSignalStrengthStyles.CustomImage: // Custom Image
					DrawGSMSignalStrengthCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
					break;
				default:
					DrawGSMSignalStrengthIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
					break;
			}
		}


		/// <summary>
		/// Draws a right triangle in the level colour. The bottom and right edges of the box
		/// outline the full-strength shape, and a filled inner triangle grows from the lower-left
		/// corner in proportion to the level.
		/// </summary>
		private void DrawGSMSignalStrengthIcon(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
			int WarningLevel, int CriticalLevel, int Level,
			Color colorBorder, int iBorderWidthScaled)
		{
			// Preserve the Old Graphics Settings
			SmoothingMode OldSmoothingMode = graf.SmoothingMode;

			// Set the Graphics Settings
			graf.SmoothingMode = SmoothingMode.Default;

			// The Default smoothing set above does no anti-aliasing, so the straight edges and the
			// triangle stay crisp.
			Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			Color colorLevel = colorNormal;
			// Critical is tested first, so a level below both thresholds gets the critical colour.
			// For example, CriticalLevel 20 and WarningLevel 40 give critical for 10, warning for
			// 30, and normal for 40 and above.
			if (Level < CriticalLevel)
			{
				colorLevel = colorCritical;
			}
			else
			{
				if (Level < WarningLevel)
				{
					colorLevel = colorWarning;
				}
			}

			// Background
			if (colorBackground.A != 0)
			{
				using (Brush b = new SolidBrush(colorBackground))
				{
					graf.FillRectangle(b, r);
				}
			}

			Point[] InnerTriangle = new Point[3];

			// Level acts as a percentage of the box, less the pen width. The multiplication comes
			// before the division, so integer rounding happens only once. Example: box (0, 0, 50,
			// 30), offsets of 2 and Level 50 give end 0 + 50 * 48 / 100 = 24 and top 29 - 50 * 28
			// / 100 = 15. At Level 100 the end reaches 48, two pixels in from the right edge.
			int iInvertedEnd = r.Left + Level * (r.Width - _ScaleX2) / 100;
			int iInvertedTop = r.Bottom - 1 - Level * (r.Height - _ScaleY2) / 100;
			InnerTriangle[0] = new Point(r.Left, r.Bottom - 1);
			InnerTriangle[1] = new Point(iInvertedEnd, r.Bottom - 1);
			InnerTriangle[2] = new Point(iInvertedEnd, iInvertedTop);

			using (Pen p = new Pen(colorLevel, _ScaleX2))
			{
				// These two lines trace the bottom and right edges of the full-strength triangle,
				// so its whole extent stays visible next to the filled part.
				graf.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
				graf.DrawLine(p, r.Right - 1, r.Bottom - 1, r.Right - 1, r.Top);

				graf.DrawPolygon(p, InnerTriangle);
			}
			using (Brush fb = new SolidBrush(colorLevel))
			{
				graf.FillPolygon(fb, InnerTriangle);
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
		/// Draws up to five bars rising from left to right. Each bar appears once Level reaches its
		/// threshold, and all bars use the one level colour.
		/// </summary>
		private void DrawGSMSignalStrengthBars(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
			int WarningLevel, int CriticalLevel, int Level,
			Color colorBorder, int iBorderWidthScaled)
		{
			// Preserve the Old Graphics Settings
			SmoothingMode OldSmoothingMode = graf.SmoothingMode;

			// Set the Graphics Settings
			graf.SmoothingMode = SmoothingMode.Default;

			Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

			Color colorLevel = colorNormal;
			if (Level < CriticalLevel)
			{
				colorLevel = colorCritical;
			}
			else
			{
				if (Level < WarningLevel)
				{
					colorLevel = colorWarning;
				}
			}

			// Background
			if (colorBackground.A != 0)
			{
				using (Brush b = new SolidBrush(colorBackground))
				{
					graf.FillRectangle(b, r);
				}
			}

			using (Brush fb = new SolidBrush(colorLevel))
			{
				int BarCount = 5;

				// Both sizes use integer division: a width of 52 gives 10-pixel columns and leaves
				// 2 pixels unused on the right. The height is split into six rows because the
				// tallest bar spans six bar heights.
				int BarWidth = r.Width / BarCount;
				int BarHeight = r.Height / (BarCount + 1);
				for (int BarOfs = 0; BarOfs < BarCount; BarOfs++)
				{
					// StepSize is 20, so the thresholds are 10, 30, 50, 70 and 90. The loop stops
					// at the first threshold above Level: Level 55 draws bars 0 to 2, and Level 5
					// draws none.
					int StepSize = 100 / BarCount;
					int StepValue = StepSize * BarOfs + StepSize / 2;
					if (Level < StepValue)
					{
						break;
					}

					// Bar n (counted from 0) starts n bar widths to the right and rises n + 2 bar
					// heights above the bottom, so the bars form a rising staircase.
					Rectangle nr = new Rectangle(r.Left + BarWidth * BarOfs, r.Bottom - (BarOfs + 2) * BarHeight,
						BarWidth - _ScaleX1, (BarOfs + 1) * BarHeight - _ScaleY1 + BarHeight);
					// The height works out to (n + 2) bar heights less _ScaleY1, so every bar ends
					// _ScaleY1 above the bottom edge. The width loses _ScaleX1 to leave a gap
					// before the next bar. In a box 60 high, bar 0 starts 20 above the bottom and
					// is 19 high when _ScaleY1 is 1.
					graf.FillRectangle(fb, nr);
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

			// Restore the Old Graphics Settings
			graf.SmoothingMode = OldSmoothingMode;
		}

		/// <summary>
		/// Shows the level as text such as "55%". The text is measured first, then placed in the
		/// box according to TextAlignment.
		/// </summary>
		private void DrawGSMSignalStrengthPercent(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
			int WarningLevel, int CriticalLevel, int Level,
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

			using (TextRenderPC TextRender = new TextRenderPC(FontName,
				_Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth),
				FontBold, FontItalic, FontUnderline, FontStrikeout))
			{
				int x = 0;
				int y = 0;

				// Clamped to the range 0 to 100 before formatting, so 120 shows as "100%" and -5
				// shows as "0%".
				int iPercent = Level;
				if (iPercent > 100)
				{
					iPercent = 100;
				}
				if (iPercent < 0)
				{
					iPercent = 0;
				}

				String Text = iPercent.ToString() + "%";

				Size textSize = TextRender.GetTextSize(graf, Text);
				// The Lower and Right cases subtract the full text size from the far edge, so the
				// text's bottom or right edge lines up with the box's. The Middle and Center cases
				// halve the leftover space instead.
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
		/// Fills the background, draws an image file stretched over the whole box, then draws the
		/// border.
		/// </summary>
		private void DrawGSMSignalStrengthCustomImage(Graphics graf, Color colorBackground, String strCustomImage,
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
				// The path from ConvertPathToITBPath with false is used when a file exists there;
				// otherwise the path returned with true is tried.
				strITBPath = Program.ConvertPathToITBPath(strCustomImage, true);
			}
			if (File.Exists(strITBPath))
			{
				// A missing file skips the attempt. A load or draw failure is caught and ignored,
				// so either way only the background and border remain.
				try
				{
					// The Bitmap is disposed as soon as it is drawn, so the file is loaded again
					// on each call.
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
