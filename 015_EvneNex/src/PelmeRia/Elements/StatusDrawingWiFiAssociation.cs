/*
 * Draws a wireless-association indicator into a box fixed at construction, in pixels already
 * scaled. DrawWiFiAssociation selects a style. The icon style, also used for unknown values, draws
 * a dot with a stem and adds a ring when associated. The YN style prints "Y" or "N" placed by
 * alignment, and the custom-image style stretches a file over the box. Every style paints the
 * background first and the border last; the icon and text styles switch to anti-aliasing and
 * restore the caller's mode on exit.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using ElementAlignment = EvneNex.Elements.ITElement.ElementAlignment;

namespace PelmeRia.Elements
{
    class StatusDrawingWiFiAssociation
    {
        ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;

        /// <summary>
        /// Scaled unit lengths fixed at construction. The icon builds its dot, stem and ring from
        /// them, so those parts grow with the scale.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        public StatusDrawingWiFiAssociation(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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
        /// bAssociated matters only to the icon and YN styles, and the font and alignment arguments
        /// only to YN.
        /// </summary>
        public void DrawWiFiAssociation(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bAssociated, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, ElementAlignment TextAlignment, ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case (int)ITStaticStatus.AssociationStyles.Icon:
                    DrawAssociationIcon(graf, colorBackground, colorNormal, bAssociated, colorBorder, iBorderWidthScaled);
                    break;
                case (int)ITStaticStatus.AssociationStyles.YN:
                    DrawAssociationYN(graf, colorBackground, colorNormal, bAssociated, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case (int)ITStaticStatus.AssociationStyles.CustomImage:
                    DrawAssociationCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
                default:
                    DrawAssociationIcon(graf, colorBackground, colorNormal, bAssociated, colorBorder, iBorderWidthScaled);
                    break;
            }
        }

        private void DrawAssociationIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bAssociation, Color colorBorder, int iBorderWidthScaled)
        {
            // The caller's smoothing mode is kept here and put back as the final step.
            System.Drawing.Drawing2D.SmoothingMode OldSmoothingMode = graf.SmoothingMode; ;

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(BackColorBrush, rect);
                }
            }

            // The centre sits halfway across and one third down, which leaves room for the stem
            // below. For example, a 40 by 30 box at the origin gives (20, 10).
            int iCX = rect.Left + rect.Width / 2;
            int iCY = rect.Top + rect.Height / 3;
                                  
            // Inflating a 1-pixel rectangle keeps it centred on the point. At scale 1, _ScaleX2 is
            // 2 and the dot becomes 5 by 5 starting at (iCX-2, iCY-2).
            Rectangle rectCenter = new Rectangle(iCX, iCY, 1, 1);
            rectCenter.Inflate(_ScaleX2, _ScaleY2);               
            
            // The stem is 2 units plus one pixel wide and starts one unit left of centre, so it is
            // centred too (3 pixels from iCX-1 at scale 1). Its bottom edge lies at rect.Bottom +
            // 1, so it also covers the row at rect.Bottom.
            Rectangle rectVBar = new Rectangle(iCX - _ScaleX1, iCY, _ScaleX2 + 1, rect.Bottom - iCY + 1);

            // The ring is inflated by twice the dot's amount, so at scale 1 it is 9 by 9 around
            // the same centre. It is stroked with a 2-unit pen.
            Rectangle rectQuanYuan = new Rectangle(iCX, iCY, 1, 1);
            rectQuanYuan.Inflate(2 * _ScaleX2, 2 * _ScaleY2);

            // The dot and stem are drawn in every state; the ring is the only part that depends on
            // bAssociation.
            using (Brush NormalColorBrush = new SolidBrush(colorNormal))
            {
                graf.FillEllipse(NormalColorBrush, rectCenter);
                graf.FillRectangle(NormalColorBrush, rectVBar);
            }
            if (bAssociation)
            {
                using (Pen NormalColorPen = new Pen(colorNormal, _ScaleX2))
                {
                    graf.DrawEllipse(NormalColorPen, rectQuanYuan);
                }
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(BorderColorPen, rect);
                }
            }

            graf.SmoothingMode = OldSmoothingMode;
        }

        private void DrawAssociationYN(Graphics graf, Color colorBackground, Color colorNormal, bool bAssociated, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, ElementAlignment TextAlignment)
        {
            System.Drawing.Drawing2D.SmoothingMode OldSmoothingMode = graf.SmoothingMode; ;

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(BackColorBrush, rect);
                }
            }

            // Font sizes are scaled here, while the box arrives already scaled.
            using (TextRenderPC ExplainRender = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int iX = 0, iY = 0;

                // The letter is measured before it is placed, because every alignment except the
                // left and top edges needs its size.
                string strText = bAssociated ? "Y" : "N";
                Size size = ExplainRender.GetTextSize(graf, strText);

                // The placement matches the shift-state letter: centred text in a 40-wide box with
                // a 10-wide letter lands at Left + 15. An unlisted alignment leaves the text at
                // the surface origin.
                switch (TextAlignment)
                {
                    case ElementAlignment.Center:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.LowerCenter:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.LowerLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.LowerRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.MiddleLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.MiddleRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.UpperCenter:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled;
                        break;
                    case ElementAlignment.UpperLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled;
                        break;
                    case ElementAlignment.UpperRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled;
                        break;
                }

                ExplainRender.DrawText(graf, strText, iX, iY, colorNormal, new Rectangle());
            }

            // The border is drawn over the letter and still uses anti-aliasing, because the
            // smoothing mode is restored only after it.
            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(BorderColorPen, rect);
                }
            }

            graf.SmoothingMode = OldSmoothingMode;
        }

        /// <summary>
        /// No smoothing change happens here; the file's image is scaled to fill the box exactly.
        /// </summary>
        private void DrawAssociationCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
        {
            Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(BackColorBrush, rect);
                }
            }

            // The conversion with false is tried first, and the conversion with true is the
            // fallback only when the first result is not an existing file. When neither exists the
            // image step is skipped.
            string strImagePath = Program.ConvertPathToITBPath(strCustomImage, false);
            if (File.Exists(strImagePath) == false)
            {
                strImagePath = Program.ConvertPathToITBPath(strCustomImage, true);
            }
            if (File.Exists(strImagePath))
            {
                // Load or draw failures are caught and ignored, so the background and border still
                // appear; the bitmap is disposed after the single draw.
                try
                {
                    using (Image CustomImage = new Bitmap(strImagePath))
                    {
                        graf.DrawImage(CustomImage, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    }
                }
                catch(Exception exSkip)
                {
                }
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(BorderColorPen, rect);
                }
            }
        }
    }
}
