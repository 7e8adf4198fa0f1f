/*
 * Draws a date/time status box. The constructor fixes the element's scaled rectangle. Each
 * DrawDateTime call formats the current local time, fills the background, measures the text and
 * places it by alignment inside that rectangle, then draws an optional border over both. Fonts,
 * brushes and pens are created per call and disposed before it returns.
 */
using System;
using System.Drawing;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using LandaTro;

namespace PelmeRia.Elements
{
    class StatusDrawingDatetime
    {
        /// <summary>
        /// Kept so the font sizes passed to each draw call can be scaled at draw time.
        /// </summary>
        private ScaleFactor _Scale;

        private int _LeftScaled;
        private int _TopScaled;
        private int _WidthScaled;
        private int _HeightScaled;

        /// <summary>
        /// Scaled equivalents of one, two and minus one units, computed once at construction.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;

        public StatusDrawingDatetime( ScaleFactor Scale,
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
        /// Reads DateTime.Now on every call, so the text shows the local time when drawing happens;
        /// HH in the fixed patterns gives 24-hour time.
        /// </summary>
        public void DrawDateTime( int iDisplayFormat, 
			Graphics graf, Color colorBackground, Color colorNormal, 
			string strCustomFormat, Color colorBorder, int iBorderWidthScaled,
			string FontName, int FontHeight, int FontWidth,
			bool FontBold, bool FontItalic, bool FontUnderline, 
            bool FontStrikeout, ITElement.ElementAlignment TextAlignment, 
            ITProgramCore Program )
		{
			// Stays empty if a custom format throws, so an empty string is then measured and
			// drawn.
			string strDateTime = "";

			Rectangle rectBounds = new Rectangle( _LeftScaled, _TopScaled, 
                _WidthScaled, _HeightScaled );

			switch( iDisplayFormat )
			{
				case (int)StatusDatetimeFormatEnum.DateOnly:
					strDateTime = DateTime.Now.ToString( "MM/dd/yyyy" );
					break;

				case (int)StatusDatetimeFormatEnum.TimeOnly:
					strDateTime = DateTime.Now.ToString( "HH:mm" );
					break;

				// Any value matching no listed format shares this section and gets the
				// date-and-time layout.
				default:
				case (int)StatusDatetimeFormatEnum.DateTime:
					strDateTime = DateTime.Now.ToString( "MM/dd/yyyy HH:mm" );
					break;

				case (int)StatusDatetimeFormatEnum.Custom:
                    // An invalid custom pattern makes ToString throw a FormatException, which is
                    // swallowed here.
                    try
                    {
                        strDateTime = DateTime.Now.ToString(strCustomFormat);
                    }
                    catch { }
					break;
			}
			

			// Zero alpha means fully transparent, so the fill is skipped.
			if( colorBackground.A != 0 )
			{
				using( Brush brush = new SolidBrush( colorBackground ) )
				{
					graf.FillRectangle( brush, rectBounds );
				}
			}

			// Font height and width arrive unscaled and are scaled here, while the border width
			// arrives already scaled.
			using( TextRenderCE text = new TextRenderCE( FontName, 
				_Scale.ScaleY( FontHeight ), _Scale.ScaleX( FontWidth ),
				FontBold, FontItalic, FontUnderline, FontStrikeout ) )
			{
				int left = 0;
				int top = 0;
				Size size = text.GetTextSize( graf, strDateTime );

				// Offsets come from the space left after the measured text. For example, a
				// 100-wide box with 40-wide text gives left = _LeftScaled + 30 when centered. Text
				// wider than the box gives a negative offset, and an alignment not listed leaves
				// left and top at 0.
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

				text.DrawText( graf, strDateTime, left, top, colorNormal, rectBounds );
			}

			// A width of zero or less means no border is drawn.
			if( iBorderWidthScaled > 0 )
			{
				using( Pen borderPen = new Pen( colorBorder, iBorderWidthScaled ) )
				{
					graf.DrawRectangle( borderPen, rectBounds );
				}
			}
		}


    }
}
