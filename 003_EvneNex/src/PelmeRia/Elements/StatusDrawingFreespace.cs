/*
 * Draws a free-space status element in one of three styles chosen per call: a vertical bar filled
 * from the bottom in proportion to a 0–100 level, the level as clamped percentage text, or an
 * image file loaded by path. The constructor fixes the element's scaled rectangle, and
 * DrawFreeSpace hands each call to one private drawer. Each drawer fills the background unless it
 * is fully transparent, draws its content, and draws the optional border last so it sits on top.
 * The bar and the text share one colour rule: below the critical threshold uses the critical
 * colour, otherwise below the warning threshold uses the warning colour, otherwise the normal
 * colour.
 */
using System;
using System.Drawing;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using LandaTro;

namespace PelmeRia.Elements
{
    class StatusDrawingFreespace
    {
        /// <summary>
        /// Kept so font sizes can be scaled at draw time.
        /// </summary>
        private ScaleFactor _Scale;

        private int _LeftScaled;
        private int _TopScaled;
        private int _WidthScaled;
        private int _HeightScaled;

        /// <summary>
        /// _ScaleX1 is the pen width for the bar outline; the others are computed alongside it once
        /// at construction.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;

        public StatusDrawingFreespace( ScaleFactor Scale,
            int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled )
        {
            _Scale = Scale;

            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            _ScaleX1 = _Scale.ScaleX( 1 );
            _ScaleX2 = _Scale.ScaleX( 2 );
            _ScaleY1 = _Scale.ScaleY( 1 );
            _ScaleY2 = _Scale.ScaleY( 2 );
            _ScaleXMinus1 = _Scale.ScaleX( -1 );
            _ScaleYMinus1 = _Scale.ScaleY( -1 );

        }

        /// <summary>
        /// Each style reads only the parameters it needs; fonts and alignment matter only for
        /// Percent, and strCustomImage and Program only for CustomImage.
        /// </summary>
        public void DrawFreeSpace( int iDisplayType, Graphics graf, Color colorBackground,
            Color colorNormal, Color colorWarning, Color colorCritical, 
            int WarningLevel, int CriticalLevel, int Level, Color colorBorder, 
            int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, 
            bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, 
            string strCustomImage, ITElement.ElementAlignment TextAlignment, 
            ITProgramCore Program )
        {
            // Only Icon, Percent and CustomImage are handled; any other display type draws
            // nothing, not even the background.
            switch( iDisplayType )
            {
                case (int)StatusDisplayTypeEnum.Icon:
                    DrawFreeSpaceIcon( graf, colorBackground,
                        colorNormal, colorWarning, colorCritical,
                        WarningLevel, CriticalLevel, Level, colorBorder, 
                        iBorderWidthScaled );
                    break;

                case (int)StatusDisplayTypeEnum.Percent:
                    DrawFreeSpacePercent( graf, colorBackground,
                        colorNormal, colorWarning, colorCritical,
                        WarningLevel, CriticalLevel, Level, colorBorder, 
                        iBorderWidthScaled, FontName, FontHeight, FontWidth,
                        FontBold, FontItalic, FontUnderline, FontStrikeout, 
                        TextAlignment );
                    break;

                case (int)StatusDisplayTypeEnum.CustomImage:
                    DrawFreeSpaceCustomImage( graf, colorBackground, strCustomImage, 
                        colorBorder, iBorderWidthScaled, Program );
                    break;
            }
        }

        private void DrawFreeSpaceIcon( Graphics graf, Color colorBackground,
            Color colorNormal, Color colorWarning, Color colorCritical,
            int WarningLevel, int CriticalLevel, int Level, Color colorBorder, 
            int iBorderWidthScaled )
        {
            Rectangle outerBounds = new Rectangle( _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled );

            // Rounds half the border width up. A 3-pixel border gives 2, which insets the inner
            // rectangle by 2 on each side and shrinks its width and height by 4.
            int halfBorderWidthScaled = ( iBorderWidthScaled + 1 ) / 2;
            Rectangle innerBounds = new Rectangle( _LeftScaled + halfBorderWidthScaled, 
                _TopScaled + halfBorderWidthScaled, _WidthScaled - ( 2 * halfBorderWidthScaled ), 
                _HeightScaled - ( 2 * halfBorderWidthScaled ) );

            // Multiplies before dividing so integer division keeps precision: an inner height of
            // 50 at Level 37 gives 1850 / 100 = 18 pixels.
            int h = innerBounds.Height;
            h *= Level;
            h /= 100;
            // Anchors the bar to the bottom by pushing its top down by the unfilled height, 50 -
            // 18 = 32 in the example above.
            Rectangle drawBounds = new Rectangle( innerBounds.Left, innerBounds.Top + ( innerBounds.Height - h ), innerBounds.Width, h );

            // Critical is tested first. With warning 20 and critical 10, a level of 15 gets the
            // warning colour and 5 gets the critical colour. If CriticalLevel is not below
            // WarningLevel, the warning colour is never chosen.
            Color colorLevel = colorNormal;
            if( Level < CriticalLevel )
            {
                colorLevel = colorCritical;
            }
            else if( Level < WarningLevel )
            {
                colorLevel = colorWarning;
            }

            // Only the inner area is filled here; the strip between the inner and outer bounds is
            // left as it was.
            if( colorBackground.A != 0 )
            {
                using( Brush brush = new SolidBrush( colorBackground ) )
                {
                    graf.FillRectangle( brush, innerBounds );
                }
            }

            using( Brush barBrush = new SolidBrush( colorLevel ) )
            {
                graf.FillRectangle( barBrush, drawBounds );
            }

            // Outlines the whole inner area in the level colour with a one-unit pen, so the empty
            // part of the bar still has a visible frame.
            using( Pen pen = new Pen( colorLevel, _ScaleX1 ) )
            {
                graf.DrawRectangle( pen, innerBounds );
            }

            // Drawn last on the outer bounds so the border overlays the background and the bar.
            if( iBorderWidthScaled > 0 )
            {
                using( Pen borderPen = new Pen( colorBorder, iBorderWidthScaled ) )
                {
                    graf.DrawRectangle( borderPen, outerBounds );
                }
            }
        }

        private void DrawFreeSpacePercent( Graphics graf, Color colorBackground,
            Color colorNormal, Color colorWarning, Color colorCritical,
            int WarningLevel, int CriticalLevel, int Level, Color colorBorder, 
            int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, 
            bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, 
            ITElement.ElementAlignment TextAlignment )
        {
            Rectangle drawBounds = new Rectangle( _LeftScaled, _TopScaled, 
                _WidthScaled, _HeightScaled );

            Color colorLevel = colorNormal;
            if( Level < CriticalLevel )
            {
                colorLevel = colorCritical;
            }
            else if( Level < WarningLevel )
            {
                colorLevel = colorWarning;
            }

            if( colorBackground.A != 0 )
            {
                using( Brush brush = new SolidBrush( colorBackground ) )
                {
                    graf.FillRectangle( brush, drawBounds );
                }
            }

            using( TextRenderCE text = new TextRenderCE( FontName, 
				_Scale.ScaleY( FontHeight ), _Scale.ScaleX( FontWidth ),
    			FontBold, FontItalic, FontUnderline, FontStrikeout ) )
			{
                int left = 0;
                int top = 0;

                // Clamps the level for display only: 120 shows as "100%" and -5 as "0%". The
                // colour above is still chosen from the unclamped level.
                int lev = Level;
                if( lev > 100 )
                {
                    lev = 100;
                }
                if( lev < 0 )
                {
                    lev = 0;
                }
                String str = lev.ToString() + "%";

                Size size = text.GetTextSize( graf, str );

                // Offsets come from the space left after the measured text, and text larger than
                // the box gives negative offsets. An alignment not listed leaves the text at 0, 0.
                switch( TextAlignment )
                {
                    case ITElement.ElementAlignment.Center:
                        left = _LeftScaled + ( _WidthScaled - size.Width ) / 2;
                        top = _TopScaled + ( _HeightScaled - size.Height ) / 2;
                        break;

                    case ITElement.ElementAlignment.LowerCenter:
                        left = _LeftScaled + ( _WidthScaled - size.Width ) / 2;
                        top = _TopScaled + _HeightScaled - size.Height;
                        break;

                    case ITElement.ElementAlignment.LowerLeft:
                        left = _LeftScaled;
                        top = _TopScaled + _HeightScaled - size.Height;
                        break;

                    case ITElement.ElementAlignment.LowerRight:
                        left = _LeftScaled + _WidthScaled - size.Width;
                        top = _TopScaled + _HeightScaled - size.Height;
                        break;

                    case ITElement.ElementAlignment.MiddleLeft:
                        left = _LeftScaled;
                        top = _TopScaled + ( _HeightScaled - size.Height ) / 2;
                        break;

                    case ITElement.ElementAlignment.MiddleRight:
                        left = _LeftScaled + _WidthScaled - size.Width;
                        top = _TopScaled + ( _HeightScaled - size.Height ) / 2;
                        break;

                    case ITElement.ElementAlignment.UpperCenter:
                        left = _LeftScaled + ( _WidthScaled - size.Width ) / 2;
                        top = _TopScaled;
                        break;

                    case ITElement.ElementAlignment.UpperLeft:
                        left = _LeftScaled;
                        top = _TopScaled;
                        break;

                    case ITElement.ElementAlignment.UpperRight:
                        left = _LeftScaled + _WidthScaled - size.Width;
                        top = _TopScaled;
                        break;
                }

                // Drawn in the threshold colour, so the percentage changes colour as the level
                // crosses the warning and critical thresholds.
                text.DrawText( graf, str, left, top, colorLevel, drawBounds );
            }

            {
                if( iBorderWidthScaled > 0 )
                {
                    using( Pen borderPen = new Pen( colorBorder, iBorderWidthScaled ) )
                    {
                        graf.DrawRectangle( borderPen, drawBounds );
                    }
                }
            }
        }

        private void DrawFreeSpaceCustomImage( Graphics graf, Color colorBackground, 
            string strCustomImage, Color colorBorder, int iBorderWidthScaled, 
            ITProgramCore Program )
        {
            Rectangle drawBounds = new Rectangle( _LeftScaled, _TopScaled, 
                _WidthScaled, _HeightScaled );

            if( colorBackground.A != 0 )
            {
                using( Brush brush = new SolidBrush( colorBackground ) )
                {
                    graf.FillRectangle( brush, drawBounds );
                }
            }

            {
                // Tries the path converted with false first and, if no file exists there, converts
                // it again with true. If neither file exists, the image is skipped and only the
                // background and border are drawn.
                string strFilename = Program.ConvertPathToITBPath( strCustomImage, false );
                if( !System.IO.File.Exists( strFilename ) )
                {
                    strFilename = Program.ConvertPathToITBPath( strCustomImage, true );
                }
                if( System.IO.File.Exists( strFilename ) )
                {
                    DrawTransparentImage.DrawImage( graf, drawBounds, strFilename, 0, false );
                }

                // The border is drawn whether or not an image was found.
                if( iBorderWidthScaled > 0 )
                {
                    using( Pen borderPen = new Pen( colorBorder, iBorderWidthScaled ) )
                    {
                        graf.DrawRectangle( borderPen, drawBounds );
                    }
                }
            }
        }
    }
}
