/*
 * Draws a two-state indicator as text or as an image inside a fixed, already-scaled rectangle: the
 * character "1" when the state is true and "A" when false, or an image file. A caller builds one
 * instance per frame and scale and calls DrawNumlockState on each paint, which picks the image
 * style only for DISPLAY_9_CUSTOM and the text style for everything else. Both styles fill a
 * non-transparent background first and draw a border last when its width is positive.
 */
using System.IO;
using System.Drawing;
using LandaTro;
using EvneNex;

namespace PelmeRia.Elements
{
    internal class StatusDrawingNumlockState
    {
        /// <summary>
        /// Kept so font height and width can be scaled on every text draw; the frame below is fixed
        /// for the life of the instance.
        /// </summary>
        NorsaTec.ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;
        /// <summary>
        /// Scaled one- and two-unit lengths computed once at construction.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        #region Instance Methods
        public StatusDrawingNumlockState(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
        }

        /// <summary>
        /// DISPLAY_1_LIGHT, DISPLAY_2_CEL and any unlisted display type all draw the same text, so
        /// an unknown value still shows the state. The image path and program core are passed only
        /// to the image style.
        /// </summary>
        public void DrawNumlockState(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bLocked, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, EvneNex.Elements.ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case EvneNex.Elements.StatusNumlockState.ITDisplayTypes.DISPLAY_1_LIGHT:
                case EvneNex.Elements.StatusNumlockState.ITDisplayTypes.DISPLAY_2_CEL:
                    DrawNumlockStateIcon(graf, colorBackground, colorNormal, bLocked, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case EvneNex.Elements.StatusNumlockState.ITDisplayTypes.DISPLAY_9_CUSTOM:
                    DrawNumlockStateCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
                default:
                    DrawNumlockStateIcon(graf, colorBackground, colorNormal, bLocked, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
            }
        }

        /// <summary>
        /// Measures the chosen character with the scaled font, places it by TextAlignment inside
        /// the frame and draws it in colorNormal.
        /// </summary>
        private void DrawNumlockStateIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bLocked, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, EvneNex.Elements.ITElement.ElementAlignment TextAlignment)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // A background color with alpha 0 is not painted, so content already on the surface
            // stays visible.
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }
            using (TextRenderCE textRender = new TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int iX = 0;
                int iY = 0;
                // True shows "1" and false shows "A"; the two characters can differ in width, so
                // the measured size is taken after the choice.
                string strText = bLocked ? "1" : "A";
                Size sizeText = textRender.GetTextSize(graf, strText);
                
                // Centring divides the leftover space by two with integer division; a 9-pixel
                // character in a 20-pixel frame starts 5 pixels in. An alignment value not listed
                // leaves iX and iY at 0, the surface origin.
                switch (TextAlignment)
                {
                    case EvneNex.Elements.ITElement.ElementAlignment.Center:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled;
                        break;
                }

                textRender.DrawText(graf, strText, iX, iY, colorNormal);
            }
            
            // Drawn after the text so the border lies on top; zero or a negative width draws none.
            if (iBorderWidthScaled > 0)
            {
                using (Pen penFrame = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penFrame, rectangleFrame);
                }
            }
        }

        /// <summary>
        /// Draws an image file stretched to the frame, between the usual background fill and
        /// border.
        /// </summary>
        private void DrawNumlockStateCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            // The flag-false path is tried first and the flag-true path only when no file exists
            // at the first; if neither exists, no image is drawn and no error is raised.
            string strPath = Program.ConvertPathToITBPath(strCustomImage, false);
            if (!File.Exists(strPath))
            {
                strPath = Program.ConvertPathToITBPath(strCustomImage, true);
            }

            if (File.Exists(strPath))
            {
                DrawTransparentImage.DrawImage(graf, rectangleFrame, strPath, 0, false);
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen penFrame = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penFrame, rectangleFrame);
                }
            }
        }
        #endregion
    }
}
