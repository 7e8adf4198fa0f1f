/*
 * Draws the current local date and/or time as text inside a fixed rectangle on a GDI+ Graphics,
 * with sizes already converted to screen pixels. The constructor stores the box and some
 * pre-scaled unit lengths. Each DrawDateTime call then formats DateTime.Now in the chosen style
 * and fills the background. It measures the string to place it by the requested alignment, draws
 * it, and finally draws the border. The caller's smoothing mode is saved at the start and put back
 * at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    class StatusDrawingDatetime
    {
        /// <summary>
        /// Kept so font height and width, which arrive unscaled, can be converted on every draw
        /// call.
        /// </summary>
        private NorsaTec.ScaleFactor _Scale;

        /// <summary>
        /// Box position and size in already-scaled pixels; fixed for the object's lifetime and used
        /// as the clip rectangle for the text.
        /// </summary>
        private int _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled;

        private int _ScaleX1, _ScaleX2, _ScaleY1, _ScaleY2, _ScaleXMinus1, _ScaleYMinus1;

        public StatusDrawingDatetime(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            //pre-calculate some scaled values
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
        }

        /// <summary>
        /// FontHeight and FontWidth are unscaled and pass through _Scale here, while
        /// iBorderWidthScaled is expected already scaled.
        /// </summary>
        public void DrawDateTime(int iDisplayFormat, Graphics graf,
                                Color colorBackground, Color colorNormal,
                                string strCustomFormat, Color colorBorder, int iBorderWidthScaled,
                                string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
                                EvneNex.Elements.ITElement.ElementAlignment TextAlignment,
                EvneNex.ITProgramCore Program)
        {
            string strDT = "";

            // Saved so the shared Graphics leaves this method with the same smoothing mode it came
            // in with.
            SmoothingMode smmodeOld = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.Default;

            //create boundary rect
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Value 0 and any value not matched below both fall to the default date-and-time
            // format.
            switch (iDisplayFormat)
            {
                case 0: //datetime
                default:
                    // Month/day/four-digit-year followed by 24-hour hours:minutes; in .NET custom
                    // formats "/" and ":" are replaced by the current culture's separators.
                    strDT = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                    break;
                case (int)EvneNex.Elements.ITStaticStatus.DateTimeStyles.Date: //Date only
                    strDT = DateTime.Now.ToString("MM/dd/yyyy");
                    break;
                case (int)EvneNex.Elements.ITStaticStatus.DateTimeStyles.Time: //Time only
                    strDT = DateTime.Now.ToString("HH:mm");
                    break;
                case (int)EvneNex.Elements.ITStaticStatus.DateTimeStyles.Custom: //Custom string
                    // An invalid format string makes ToString throw; the exception is swallowed
                    // and strDT stays "", so only the background and border appear.
                    try
                    {
                        strDT = DateTime.Now.ToString(strCustomFormat);
                    }
                    catch { }
                    break;
            }

            //draw background
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectBoundary);
                }
            }

            using (VeldeZo.TextRenderPC TextDrawer = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                //get size of text
                SizeF sizeText = TextDrawer.GetTextSize(graf, strDT);
                int iXOffset = 0;
                int iYOffset = 0;

                //text alignment
                switch (TextAlignment)
                {
                    case EvneNex.Elements.ITElement.ElementAlignment.Center:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled;
                        break;
                }
                //draw
                TextDrawer.DrawText(graf, strDT, iXOffset, iYOffset, colorNormal, rectBoundary);
            }
            //draw border
            if (iBorderWidthScaled > 0)
            {
                using (Pen pen1 = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(pen1, rectBoundary);
                }
            }

            graf.SmoothingMode = smmodeOld;
        }
    }
}
