/*
 * Draws a locked/unlocked indicator into a fixed, already-scaled rectangle on a Graphics supplied
 * by the caller. DrawNumlockState sends the Icon and A1 display types, and any unknown type, to a
 * text renderer that writes "1" when locked and "A" otherwise. The CustomImage type draws an image
 * file instead. Both renderers fill the background only when it is not fully transparent, and
 * finish with an optional border that sits over the content. The text renderer switches to
 * anti-aliasing and then restores the caller's SmoothingMode.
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
	internal class StatusDrawingNumlockState
	{
		/// <summary>
		/// Kept so the text renderer can pass the font height through ScaleY and the width through
		/// ScaleX; the rectangle fields are used without further scaling.
		/// </summary>
		private ScaleFactor _Scale;
		private int _LeftScaled;
		private int _TopScaled;
		private int _WidthScaled;
		private int _HeightScaled;

        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;

		public StatusDrawingNumlockState(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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


		public void DrawNumlockState(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bLocked,
			Color colorBorder, int iBorderWidthScaled,
			String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
			String strCustomImage, ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
		{
			// Icon and A1 share one case body, so both draw the same letter; CustomImage is the
			// only type here that draws no text.
			switch (iDisplayType)
			{
                case (int)ITStaticStatus.NumlockStateStyles.Icon: // Icon
                case (int)ITStaticStatus.NumlockStateStyles.A1:
                    DrawNumlockStateIcon(graf, colorBackground, colorNormal, bLocked, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
					break;
				case (int)ITStaticStatus.NumlockStateStyles.CustomImage: // Custom Image
					DrawNumlockStateCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
					break;
				default:
                    DrawNumlockStateIcon(graf, colorBackground, colorNormal, bLocked, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
					break;
			}
		}

        /// <summary>
        /// Places one character, "1" for locked and "A" for unlocked, in the box according to the
        /// measured text size and TextAlignment, and draws it in colorNormal.
        /// </summary>
        private void DrawNumlockStateIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bLocked,
            Color colorBorder, int iBorderWidthScaled,
            String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
            ITElement.ElementAlignment TextAlignment)
        {
            // Preserve the Old Graphics Settings
            SmoothingMode OldSmoothingMode = graf.SmoothingMode;

            // Set the Graphics Settings
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            // The same rectangle is used for the background fill and the border, so both cover
            // exactly the area given to the constructor.
            Rectangle r = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Background
            if (colorBackground.A != 0)
            {
                // A background with alpha 0 skips the fill, so the existing content of the
                // Graphics shows through.
                using (Brush b = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(b, r);
                }
            }

            // Font sizes are scaled here on every call, and the renderer is disposed at the end of
            // the block, so it does not outlive the call.
            using (TextRenderPC TextRender = new TextRenderPC(FontName,
                _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth),
                FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int x = 0;
                int y = 0;
                String Text = bLocked ? "1" : "A";

                // The text is measured on the same Graphics it is drawn on, so the computed
                // placement matches the drawn size.
                Size textSize = TextRender.GetTextSize(graf, Text);
                // For example, with a box at left 0, top 0, 40 by 20, and a text 10 by 14: Center
                // gives (15, 3), LowerRight gives (30, 6) and UpperLeft gives (0, 0).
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
                // The border is drawn after the text so it overlays it; a width of 0 or less draws
                // no border.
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
        /// border; SmoothingMode is left as the caller set it.
        /// </summary>
        private void DrawNumlockStateCustomImage(Graphics graf, Color colorBackground, String strCustomImage,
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
                // The variant with true is tried only when no file exists at the path
                // ConvertPathToITBPath returns with false.
                strITBPath = Program.ConvertPathToITBPath(strCustomImage, true);
            }
            if (File.Exists(strITBPath))
            {
                // Exceptions from loading or drawing the image are caught and ignored, so a file
                // that cannot be read leaves only the background and border.
                try
                {
                    using (Image img = new Bitmap(strITBPath))
                    {
                        // The image is stretched to the full box; the Bitmap is disposed straight
                        // after, so the file is loaded again on each call.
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
