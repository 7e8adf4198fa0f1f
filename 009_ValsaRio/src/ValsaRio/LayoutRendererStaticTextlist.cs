/*
 * Draws a static text list element on a Windows Forms design surface, for the layout named by the
 * caller. It scales the layout's design coordinates into pixels and clips drawing to the element
 * rectangle within the client area. It fills the background, draws a gray border, then fetches the
 * element's text for the current language and draws it line by line. The caller's clip and
 * smoothing mode are restored afterwards, and any exception is logged rather than thrown.
 */
using EvneNex.Elements;
using NorsaTec;
using VeldeZo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace ValsaRio
{
    internal class LayoutRendererStaticTextlist : ElementRendererBase
    {
        /// <summary>
        /// Nothing is drawn when the element is not a static text list or has no layout named
        /// strLayoutName.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                if ((element as ITStaticTextlist) is ITStaticTextlist stl)
                {
                    if ((stl.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout) is ITElementLayout elypos)
                    {
                        SmoothingMode smode = graf.SmoothingMode;
                        graf.SmoothingMode = SmoothingMode.AntiAlias;
                        // The scale factor must be set before any ScaleX or ScaleY call below,
                        // because every later pixel value depends on it.
                        _ScaleFactor.SetScaleFactor(szScale);
                        int x = _ScaleFactor.ScaleX(elypos.Left.DesignValue) + ClientDimensions.Left;
                        int y = _ScaleFactor.ScaleY(elypos.Top.DesignValue) + ClientDimensions.Top;
                        // One is subtracted because DrawRectangle covers width plus one pixels; at
                        // scale 1 a design width of 100 gives 99, so the border spans exactly 100
                        // pixels.
                        int width = _ScaleFactor.ScaleX(elypos.Width.DesignValue) - 1;
                        int height = _ScaleFactor.ScaleY(elypos.Height.DesignValue) - 1;
                        Rectangle rec = new Rectangle(x, y, width, height);

                        Region saveClip = graf.Clip;
                        try
                        {
                        // The clip adds that pixel back so the whole border shows, then is cut
                        // down to the client area. When nothing overlaps, nothing is drawn but the
                        // finally block still restores state.
                        Rectangle rClipping = new Rectangle(x, y, width + 1, height + 1);
                        rClipping.Intersect(ClientDimensions);
                        if (!rClipping.IsEmpty)
                        {
                            graf.Clip = new Region(rClipping);

                            using (Brush brushBack = new SolidBrush(stl.BackgroundColor.DesignValue))
                            {
                                graf.FillRectangle(brushBack, rec);
                            }
                            using (Pen pnLines = new Pen(Color.Gray))
                            {
                                graf.DrawRectangle(pnLines, rec);
                            }

                            using (TextRenderPC txr = new TextRenderPC(elypos.FontName.DesignValue, _ScaleFactor.ScaleY(elypos.FontHeight.DesignValue), _ScaleFactor.ScaleX(elypos.FontWidth.DesignValue),
                                elypos.FontBold.DesignValue, elypos.FontItalic.DesignValue, elypos.FontUnderline.DesignValue, elypos.FontStrikeout.DesignValue))
                            {
                                int yCoord = 0;
                                int xCoord = 0;

                                // An entry that is empty or only whitespace falls back to the
                                // element name in brackets, so the element still shows text.
                                string strText = stl.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, stl.BuildTextPropertyName(""));
                                if (strText.Trim().Length == 0)
                                {
                                    strText = "[" + stl.ElementName.DesignValue + "]";
                                }

                                Size szActual = new Size();
                                List<TextRenderPC.TextLine> tline = new List<TextRenderPC.TextLine>();
                                // SplitText breaks the text into lines that fit the scaled width
                                // and height and returns them in tline.
                                txr.SplitText(graf, width, height, strText, out szActual, out tline);

                                // set starting point
                                xCoord = x;
                                yCoord = y;

                                // draw in lines as determined by split
                                int yActual = 0;
                                int xActual = 0;
                                foreach (TextRenderPC.TextLine line in tline)
                                {
                                    // set horizontal if necessary
                                    xActual = 0;
                                    txr.DrawText(graf, line.Text, xCoord + xActual, yCoord + yActual, stl.ForegroundColor.DesignValue, rClipping);
                                    yActual += line.TextSize.Height;
                                }
                            }
                        }
                        }
                        finally
                        {
                            // Restoring here runs even when drawing throws, before the outer catch
                            // logs the exception.
                            graf.Clip = saveClip;
                            graf.SmoothingMode = smode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}
