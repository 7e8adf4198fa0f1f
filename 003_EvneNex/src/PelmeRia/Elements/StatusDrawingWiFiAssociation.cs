/*
 * Draws a WiFi association indicator into a fixed rectangle that is already scaled.
 * DrawWiFiAssociation chooses a painter by display style. A drawn antenna icon covers the
 * rectangle style and any unrecognised style, a "Y" or "N" letter covers the yes/no style, and an
 * image file covers the custom style. Each painter fills the background unless it is fully
 * transparent, draws its content, and draws the border last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NorsaTec;
using System.IO;
using LandaTro;
using EvneNex;
using EvneNex.Elements;
using ElementAlignment = EvneNex.Elements.ITElement.ElementAlignment;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Holds the indicator's scaled bounds, shared by all three painters.
    /// </summary>
    internal class StatusDrawingWiFiAssociation
    {
        private ScaleFactor _Scale = null;
        private Int32 _LeftScaled = 0;
        private Int32 _TopScaled = 0;
        private Int32 _WidthScaled = 0;
        private Int32 _HeightScaled = 0;

        private Int32 _ScaleX1 = 0;
        private Int32 _ScaleX2 = 0;
        private Int32 _ScaleY1 = 0;
        private Int32 _ScaleY2 = 0;
        private Int32 _ScaleXMinus1 = 0;
        private Int32 _ScaleYMinus1 = 0;


        #region Constructor/Destructor/Finalize

        /// <summary>
        /// Element Constructor
        /// </summary>
        public StatusDrawingWiFiAssociation(ScaleFactor Scale, Int32 LeftScaled, Int32 TopScaled, Int32 WidthScaled, Int32 HeightScaled)
        {
            _Scale = Scale;

            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            // Scaled unit offsets computed once from a ScaleFactor that must not be null. The icon
            // painter sizes its dot, post and ring from _ScaleX1, _ScaleX2 and _ScaleY2.
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
        }

        #endregion Constructor/Destructor/Finalize

        #region functions

        /// <summary>
        /// Draw WiFiAssociation
        /// </summary>
        public void DrawWiFiAssociation(Int32 iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Boolean bAssociated, 
                                        Color colorBorder, Int32 iBorderWidthScaled,
                                        String FontName, Int32 FontHeight, Int32 FontWidth, Boolean FontBold, Boolean FontItalic, Boolean FontUnderline, Boolean FontStrikeout, 
                                        String strCustomImage, ElementAlignment TextAlignment, ITProgramCore Program)
        {
            // Unknown styles fall back to the icon, the same as the rectangle style.
            switch (iDisplayType)
            {
                case StateImage.STATE_VALUE_CONTROLSTYLE_RECTANGLE:
                default:
                    DrawAssociationIcon(graf, colorBackground, colorNormal, bAssociated, colorBorder, iBorderWidthScaled);
                    break;

                case StateImage.STATE_VALUE_CONTROLSTYLE_YES_NO:
                    DrawAssociationYN(graf, colorBackground, colorNormal, bAssociated, colorBorder, iBorderWidthScaled,
                                      FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;

                case StateImage.STATE_VALUE_CONTROLSTYLE_DLL_CUSTOM:
                    DrawAssociationCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
            }
        }


        /// <summary>
        /// Draw WiFiAssociation as Association Icon
        /// </summary>
        private void DrawAssociationIcon(Graphics graf, System.Drawing.Color colorBackground, System.Drawing.Color colorNormal, Boolean bAssociation, 
                                         System.Drawing.Color colorBorder, Int32 iBorderWidthScaled)
        {
            // The icon is a filled dot on a post, with a ring round the dot only when associated,
            // all in colorNormal.
            Rectangle rectBounds = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brush, rectBounds);
                }
            }

            //Draw the WiFiAssociation image
            Int32 iCenter = rectBounds.Left + rectBounds.Width / 2;
            // The dot centre sits at the horizontal middle, one third of the way down. Example:
            // bounds at (0, 0) sized 40 by 30 give a centre of (20, 10).
            Int32 iDotCenterXY = rectBounds.Top + rectBounds.Height / 3;

            // Inflate grows the 1 by 1 rectangle on every side, so with _ScaleX2 and _ScaleY2 of 2
            // the dot is 5 by 5 and starts at (cx - 2, cy - 2).
            Rectangle rectElement = new Rectangle(iCenter, iDotCenterXY, 1, 1);
            rectElement.Inflate(_ScaleX2, _ScaleY2);

            // The post starts at the dot centre, and its height of Bottom - centre + 1 carries it
            // to the bottom edge. Its width of _ScaleX2 + 1 starts _ScaleX1 left of centre to sit
            // under the dot. With the bounds above, it spans y 10 with height 21.
            Rectangle rectPinPost = new Rectangle(iCenter - _ScaleX1, iDotCenterXY, _ScaleX2 + 1, rectBounds.Bottom - iDotCenterXY + 1);

            // The ring uses twice the dot's inflation, so with _ScaleX2 of 2 it is 9 by 9 around
            // the 5 by 5 dot.
            Rectangle rectElementConnected = new Rectangle(iCenter, iDotCenterXY, 1, 1);
            rectElementConnected.Inflate(2 * _ScaleX2, 2 * _ScaleY2);

            using (Brush brush = new SolidBrush(colorNormal))
            {
                graf.FillEllipse(brush, rectElement);
                graf.FillRectangle(brush, rectPinPost);
            }
            if (bAssociation)
            {
                // The ring is only outlined, with a pen as wide as _ScaleX2, and is skipped when
                // not associated, which leaves the bare dot and post.
                using (Pen penNormal = new Pen(colorNormal, (float)_ScaleX2))
                {
                    graf.DrawEllipse(penNormal, rectElementConnected);
                }
            }

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, rectBounds);
                }
            }
        }


        /// <summary>
        /// Draw WiFiAssociation as YesNo
        /// </summary>
        private void DrawAssociationYN(Graphics graf, System.Drawing.Color colorBackground, System.Drawing.Color colorNormal, Boolean bAssociated, 
                                       System.Drawing.Color colorBorder, Int32 iBorderWidthScaled,
                                       String FontName, Int32 FontHeight, Int32 FontWidth, Boolean FontBold, Boolean FontItalic, Boolean FontUnderline, Boolean FontStrikeout, 
                                       ElementAlignment TextAlignment)
        {
            // Shows "Y" when associated and "N" otherwise, placed inside the bounds by
            // TextAlignment.
            Rectangle rectBounds = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brush, rectBounds);
                }
            }

            // Font sizes are scaled here, so callers pass them unscaled. The renderer is disposed
            // when the block ends.
            using (LandaTro.TextRenderCE trTextRender = new LandaTro.TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), 
                                                                                              FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                Int32 iDimTextLeft = 0;
                Int32 iDimTextTop = 0;
                String strDimText = (bAssociated ? "Y" : "N");
                // Alignment uses the letter's measured size, not the font size.
                Size sizeDimText = trTextRender.GetTextSize(graf, strDimText);

                //Position the Text
                switch (TextAlignment)
                {
	                // Example: height 30 with text 12 high at MiddleLeft gives top + 9 at the
	                // box's left edge. Text larger than the box gets negative offsets for centred
	                // or far-edge alignments, and an alignment not listed leaves the text at (0,
	                // 0) of the surface.
	                case ElementAlignment.Center:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.LowerCenter:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.LowerLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.LowerRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.MiddleLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.MiddleRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.UpperCenter:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled;
                        break;

	                case ElementAlignment.UpperLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled;
                        break;

	                case ElementAlignment.UpperRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled;
                        break;
                }

                //Draw the Text
                trTextRender.DrawText(graf, strDimText, iDimTextLeft, iDimTextTop, colorNormal, new Rectangle(0, 0, 0, 0));
            }

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                // Drawn after the letter so the letter never covers the border.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, rectBounds);
                }
            }
        }


        /// <summary>
        /// Draw WiFiAssociation as Custom Image
        /// </summary>
        private void DrawAssociationCustomImage(Graphics graf, System.Drawing.Color colorBackground, String strCustomImage, 
                                                System.Drawing.Color colorBorder, Int32 iBorderWidthScaled, ITProgramCore Program)
        {
            // Same layering as the other painters, with an image file as the content.
            Rectangle rectBounds = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brush, rectBounds);
                }
            }

            //Draw the WiFiAssociation Image
            String strImagepath = Program.ConvertPathToITBPath(strCustomImage, false);
            // If the path converted with false names no existing file, it is converted again with
            // true. With no file found, only the background and the border appear.
            if (File.Exists(strImagepath) == false)
            {
                strImagepath = Program.ConvertPathToITBPath(strCustomImage, true);
            }
            if (File.Exists(strImagepath))
            {
                // The image is stretched to the full bounds rather than aligned.
                DrawTransparentImage.DrawImage(graf, rectBounds, strImagepath, 0, false);
            }

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                // Drawn last so the border lies over the image.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, rectBounds);
                }
            }
        }
        #endregion
    }
}
