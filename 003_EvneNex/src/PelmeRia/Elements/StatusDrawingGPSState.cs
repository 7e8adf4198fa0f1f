/*
 * Draws a GPS fix status element in one of three styles: a crosshair circle whose inner detail
 * grows with fix quality, the fix type as a number, or an image file loaded by path. The
 * constructor fixes the scaled rectangle and the scaled unit sizes, and DrawGPSState hands each
 * call to one private drawer. Each drawer fills the background unless it is fully transparent,
 * draws its content, and draws the optional border last. The icon and text styles pick colours the
 * same way: no fix uses the critical colour, a 2D fix uses the warning colour, and anything else
 * uses the normal colour.
 */
using System;
using System.Drawing;
using NorsaTec;
using NorsaTec.GPS;
using EvneNex;
using EvneNex.Elements;
using LandaTro;

namespace PelmeRia.Elements
{
    class StatusDrawingGPSState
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
        /// _ScaleX1 is the icon's pen width. _ScaleX2 is its tick length and inner-ring inset, and
        /// together with _ScaleY2 it sets the margin around the circle. All are computed once at
        /// construction.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;

        public StatusDrawingGPSState( ScaleFactor Scale,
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
        /// Each style reads only the parameters it needs; fonts and alignment matter only for Text,
        /// and strCustomImage and Program only for CustomImage.
        /// </summary>
        public void DrawGPSState( int iDisplayType, Graphics graf, 
            Color colorBackground, Color colorNormal, Color colorWarning,
            Color colorCritical, ITGPSBase.FixType eFixType, Color colorBorder, 
            int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, 
            bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, 
            string strCustomImage, ITElement.ElementAlignment TextAlignment, 
            ITProgramCore Program )
        {
            // Only Icon, Text and CustomImage are handled; any other display type draws nothing,
            // not even the background.
            switch( iDisplayType )
            {
                case (int)StatusDisplayTypeEnum.Icon:
                    DrawGPSIcon( graf, colorBackground, colorNormal, colorWarning, 
                        colorCritical, eFixType, colorBorder, iBorderWidthScaled );
                    break;

                case (int)StatusDisplayTypeEnum.Text:
                    DrawGPSText( graf, colorBackground, colorNormal, colorWarning, 
                        colorCritical, eFixType, colorBorder, iBorderWidthScaled, FontName, 
                        FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, 
                        FontStrikeout, TextAlignment );
                    break;

                case (int)StatusDisplayTypeEnum.CustomImage:
                    DrawGPSCustomImage( graf, colorBackground, strCustomImage, colorBorder, 
                        iBorderWidthScaled, Program );
                    break;
            }
        }

        private void DrawGPSIcon( Graphics graf, Color colorBackground,
            Color colorNormal, Color colorWarning, Color colorCritical, 
            ITGPSBase.FixType eFixType, Color colorBorder, int iBorderWidthScaled )
        {
            Rectangle outerBounds = new Rectangle( _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled );

            // Rounds half the border width up, so a 3-pixel border insets the inner area by 2 on
            // each side. The inner area is used here only for the background fill.
            int halfBorderWidthScaled = ( iBorderWidthScaled + 1 ) / 2;
            Rectangle innerBounds = new Rectangle( _LeftScaled + halfBorderWidthScaled, 
                _TopScaled + halfBorderWidthScaled, _WidthScaled - ( 2 * halfBorderWidthScaled ), 
                _HeightScaled - ( 2 * halfBorderWidthScaled ) );

            // Fills only the inner bounds, leaving the strip under the border unfilled.
            if( colorBackground.A != 0 )
            {
                using( Brush brush = new SolidBrush( colorBackground ) )
                {
                    graf.FillRectangle( brush, innerBounds );
                }
            }

            {
                // NoFix maps to the critical colour and Fix2D to the warning colour; Fix3D and any
                // other value keep the normal colour.
                Color colorLevel = colorNormal;
                if( eFixType == ITGPSBase.FixType.NoFix )
                {
                    colorLevel = colorCritical;
                }
                else if( eFixType == ITGPSBase.FixType.Fix2D )
                {
                    colorLevel = colorWarning;
                }

                {
                    // Leaves a margin of three scaled two-unit steps on each axis, giving room for
                    // the ticks drawn _ScaleX2 beyond each side of the circle.
                    int diam = _WidthScaled - ( 3 * _ScaleX2 );
                    {
                        int h = _HeightScaled - ( 3 * _ScaleY2 );
                        {
                            // Takes the smaller dimension so the circle stays round. For example,
                            // width 40 and height 30 with both two-unit values at 2 give 34 and
                            // 24, so minDim is 24.
                            int minDim = Math.Min( diam, h );

                            // An odd size is reduced by one so minDim / 2 falls exactly on the
                            // centre used by the ticks; 25 becomes 24.
                            if( ( minDim % 2 ) != 0 )
                            {
                                --minDim;
                            }
                            {
                                // Centres the square in the element: with width 40, height 30 and
                                // minDim 24, divLeft is 8 and divTop is 3.
                                int divLeft = ( _WidthScaled - minDim ) / 2;
                                {
                                    int divTop = ( _HeightScaled - minDim ) / 2;
                                    {
                                        Rectangle drawBounds = new Rectangle( _LeftScaled + divLeft, 
                                            _TopScaled + divTop, minDim, minDim );

                                        // Draws the outer circle plus four ticks of length
                                        // _ScaleX2 pointing outward from its top, bottom, left and
                                        // right midpoints, so the crosshair appears in every fix
                                        // state.
                                        using( Pen pen = new Pen( colorLevel, _ScaleX1 ) )
                                        {
                                            graf.DrawEllipse( pen, drawBounds );
                                            graf.DrawLine( pen, drawBounds.Left + minDim / 2,
                                                drawBounds.Top, drawBounds.Left + minDim / 2,
                                                drawBounds.Top - _ScaleX2 );
                                            graf.DrawLine( pen, drawBounds.Left + minDim / 2,
                                                drawBounds.Bottom, drawBounds.Left + minDim / 2,
                                                drawBounds.Bottom + _ScaleX2 );
                                            graf.DrawLine( pen, drawBounds.Left - _ScaleX2, 
                                                drawBounds.Top + minDim / 2, drawBounds.Left,
                                                drawBounds.Top + minDim / 2 );
                                            graf.DrawLine( pen, drawBounds.Right, drawBounds.Top
                                                + minDim / 2, drawBounds.Right + _ScaleX2, 
                                                drawBounds.Top + minDim / 2 );
                                        }
                                        // Inflate with negative values shrinks drawBounds in place
                                        // by _ScaleX2 on every side, so a 24-pixel circle becomes
                                        // 20 pixels, offset by 2. The 3D fill below reuses these
                                        // shrunk bounds.
                                        if( eFixType == ITGPSBase.FixType.Fix2D 
                                            || eFixType == ITGPSBase.FixType.Fix3D )
                                        {
                                            drawBounds.Inflate( -_ScaleX2, -_ScaleX2 );
                                            using( Pen pen = new Pen( colorLevel, _ScaleX1 ) )
                                            {
                                                graf.DrawEllipse( pen, drawBounds );
                                            }
                                        }
                                        // A 3D fix also fills the inner circle. The three states
                                        // therefore read as outer ring only, outer ring plus inner
                                        // ring, and outer ring plus filled inner circle.
                                        if( eFixType == ITGPSBase.FixType.Fix3D )
                                        {
                                            using( Brush brush = new SolidBrush( colorLevel ) )
                                            {
                                                graf.FillEllipse( brush, drawBounds );
                                            }
                                        }

                                        // Drawn last on the outer bounds so it overlays everything
                                        // in the icon.
                                        if( iBorderWidthScaled > 0 )
                                        {
                                            using( Pen borderPen = new Pen( colorBorder,
                                                iBorderWidthScaled ) )
                                            {
                                                graf.DrawRectangle( borderPen, outerBounds );
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void DrawGPSText( Graphics graf, Color colorBackground, Color colorNormal,
            Color colorWarning, Color colorCritical, ITGPSBase.FixType eFixType, 
            Color colorBorder, int iBorderWidthScaled, string FontName, 
            int FontHeight, int FontWidth, bool FontBold, bool FontItalic, 
            bool FontUnderline, bool FontStrikeout, ITElement.ElementAlignment TextAlignment )
        {
            Rectangle drawBounds = new Rectangle( _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled );

            Color colorLevel = colorNormal;
            if( eFixType == ITGPSBase.FixType.NoFix )
            {
                colorLevel = colorCritical;
            }
            else if( eFixType == ITGPSBase.FixType.Fix2D )
            {
                colorLevel = colorWarning;
            }

            // Unlike the icon style, the text style fills the whole rectangle.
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

                // Shows the numeric value of the fix type, not its name.
                String str = ((int)eFixType).ToString();

                Size size = text.GetTextSize( graf, str );

                // Offsets come from the space left after measuring. A 60-wide box with 12-wide
                // text centres it at _LeftScaled + 24. Text larger than the box gives negative
                // offsets, and an alignment not listed leaves left and top at 0.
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

                // The number is drawn in the fix-dependent colour chosen above.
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

        private void DrawGPSCustomImage( Graphics graf, Color colorBackground, 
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
                // Tries the path converted with false first, then converts it again with true. If
                // no file exists under either, the image is skipped and only the background and
                // border are drawn.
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
