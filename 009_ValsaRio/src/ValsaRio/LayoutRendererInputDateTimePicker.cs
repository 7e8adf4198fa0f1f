/*
 * Paints a preview of a date/time picker input element for a named layout: a filled box with a
 * border, the element's name as its text, and a gray drop-down button with a down arrow at the
 * right edge. Layout lookup, scaling, clipping and state restoration follow the same pattern as
 * the calendar renderer's DrawElement. Under the OS default style, the configured colors and
 * border width give way to white, black and a one-unit border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio
{
    class LayoutRendererInputDateTimePicker : ElementRendererBase
    {
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions,
            string strLayoutName)
        {
            try
            {
                /* Get the date time picker layout. */
                ITInputDateTimePicker iDTP = element as ITInputDateTimePicker;

                // If the element is not a date/time picker, or the layout name is not found,
                // nothing is drawn.
                if (iDTP != null)
                {
                    ITElementLayout layout = iDTP.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        // Get scaling factor.
                        SmoothingMode smoothOld = graf.SmoothingMode;
                        graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // Sets the inherited scale factor before any ScaleX or ScaleY call below;
                        // every later size in this method depends on it.
                        _ScaleFactor.SetScaleFactor(szScale);

                        /* Calculate dimensions. */
                        int fLeft = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int fTop = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        int fWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                        int fHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

                        /* Calculate border width and offset. */
                        int iBorderWidth = _ScaleFactor.ScaleX(iDTP.BorderWidth.DesignValue);
                        if (iDTP.OSDefaultStyle.DesignValue == true)
                        {
                            iBorderWidth = _ScaleFactor.ScaleX(1);
                        }
                        // Half the border lies outside recClient because a pen is centered on its
                        // path, so the clip rectangle below is widened by this amount on each
                        // side.
                        int iOffset = iBorderWidth / 2;

                        /* Set up left drawing rectangle. */
                        Rectangle recClient = new Rectangle(
                            fLeft,
                            fTop,
                            fWidth,
                            fHeight);

                        /* Indicate that we are now clipping to our bounds. */
                        Region regTemp = graf.Clip;
                        try
                        {
                        Rectangle recClip = new Rectangle(
                            fLeft - iOffset,
                            fTop - iOffset,
                            fWidth + 1 + iBorderWidth,
                            fHeight + 1 + iBorderWidth);
                        recClip.Intersect(ClientDimensions);
                        // When the element falls outside the client area nothing is drawn, but the
                        // finally block still restores clip and smoothing.
                        if (!recClip.IsEmpty)
                        {
                            graf.Clip = new Region(recClip);

                            /* Fill our background. */
                            Color colorBack = iDTP.BackgroundColor.DesignValue;
                            if (iDTP.OSDefaultStyle.DesignValue == true)
                            {
                                colorBack = Color.White;
                            }

                            using (Brush brBack = new SolidBrush(colorBack))
                            {
                                graf.FillRectangle(brBack, recClient);
                            }

                            /* Draw our border around the edge. */
                            GraphicsPath gpPath = new GraphicsPath();
                            // Drawing order is background, border, text, then button, so each
                            // later piece paints over the earlier ones where they overlap.
                            gpPath.AddRectangle(recClient);

                            Color colBorder = iDTP.BorderColor.DesignValue;
                            if (iDTP.OSDefaultStyle.DesignValue == true)
                            {
                                colBorder = Color.Black;
                            }

                            using (Pen penBorder = new Pen(colBorder, iBorderWidth))
                            {
                                graf.DrawPath(penBorder, gpPath);
                            }

                            /* Draw the date picker datestring. */
                            using (TextRenderPC trText = new TextRenderPC(layout.FontName.DesignValue,
                                _ScaleFactor.ScaleY(layout.FontHeight.DesignValue),
                                _ScaleFactor.ScaleX(layout.FontWidth.DesignValue),
                                layout.FontBold.DesignValue, layout.FontItalic.DesignValue,
                                layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
                            {
                                int iCenterX = 0;
                                int iCenterY = 0;

                                // The text starts 2 scaled units inside the box's top-left corner
                                // rather than at its center. It shows the element's name and is
                                // limited to recClip.
                                iCenterX = fLeft + _ScaleFactor.ScaleX(2);
                                iCenterY = fTop + _ScaleFactor.ScaleY(2);

                                Color colTextEnabled = iDTP.ForegroundColor.DesignValue;
                                if (iDTP.OSDefaultStyle.DesignValue == true)
                                {
                                    colTextEnabled = Color.Black;
                                }

                                trText.DrawText(graf,
                                    iDTP.ElementName.DesignValue,
                                    iCenterX,
                                    iCenterY,
                                    colTextEnabled,
                                    recClip);
                            }

                            /* Draw a little combo box. */
                            Rectangle recCombo = new Rectangle(
                                    recClient.Left + recClient.Width - _ScaleFactor.ScaleX(18) - _ScaleFactor.ScaleX(1),
                                    recClient.Top + _ScaleFactor.ScaleY(1),
                                    _ScaleFactor.ScaleX(18),
                                    recClient.Height - _ScaleFactor.ScaleY(2));
                            // The button is 18 scaled units wide, sits 1 unit in from the right
                            // and top edges, and is 2 units shorter than the box. Because it is
                            // drawn after the text, a long name runs under it.
                            using (Brush brLightGray = new SolidBrush(Color.LightGray))
                            {
                                graf.FillRectangle(brLightGray, recCombo);
                            }

                            /* Draw a down arrow in the middle of it. */
                            Point pCenter = new Point(recCombo.Left + recCombo.Width / 2, recCombo.Top + recCombo.Height / 2);

                            // Downward triangle centered in the button: a 6-unit top edge 2 units
                            // above center and a tip 2 units below. At scale 1 a center of
                            // (100,50) gives (97,48), (103,48) and (100,52); CloseFigure joins the
                            // tip back to the first point.
                            GraphicsPath gpArrow = new GraphicsPath();
                            gpArrow.AddLine(pCenter.X - _ScaleFactor.ScaleX(3), pCenter.Y - _ScaleFactor.ScaleY(2),
                                pCenter.X + _ScaleFactor.ScaleX(3), pCenter.Y - _ScaleFactor.ScaleY(2));
                            gpArrow.AddLine(pCenter.X + _ScaleFactor.ScaleX(3), pCenter.Y - _ScaleFactor.ScaleY(2),
                                pCenter.X, pCenter.Y + _ScaleFactor.ScaleY(2));
                            gpArrow.CloseFigure();

                            using (Brush brBlack = new SolidBrush(Color.Black))
                            {
                                graf.FillPath(brBlack, gpArrow);
                            }

                        }
                        }
                        finally
                        {
                            /* Remove our clipping region and restore previous SmoothingMode */
                            graf.Clip = regTemp;
                            graf.SmoothingMode = smoothOld;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ErrorLogging.LogException(x);
            }
        }
    }
}
