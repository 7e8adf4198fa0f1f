/*
 * Draws a designer preview of an input listbox for one named layout: a filled background, an
 * outline, and the element's name as text near the top-left corner. Sizes come from the layout's
 * design values, scaled through _ScaleFactor after it is set from szScale. When OSDefaultStyle is
 * set, the background is white, the border and text are black, and the border is one scaled unit
 * wide. The clip and smoothing mode are restored in a finally block, and any exception is logged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio
{
    internal class LayoutRendererInputListbox : ElementRendererBase
    {
        /// <summary>
        /// Nothing is drawn unless the element is an ITInputListbox and has an element layout named
        /// strLayoutName.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                ITInputListbox el = element as ITInputListbox;
                if (el != null)
                {
                    ITElementLayout layout = el.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        SmoothingMode sm = graf.SmoothingMode;
                        graf.SmoothingMode = SmoothingMode.AntiAlias;

                        _ScaleFactor.SetScaleFactor(szScale);

                        int x1 = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int y1 = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        // x2 and y2 are the scaled size minus one, so the outline covers exactly
                        // the scaled pixels.
                        int x2 = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                        int y2 = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

                        int borderWidth = _ScaleFactor.ScaleX(el.BorderWidth.DesignValue);

                        if (el.OSDefaultStyle.DesignValue)
                        {
                            borderWidth = _ScaleFactor.ScaleX(1);
                        }

                        // Half the border width is rounded up: a border 3 wide gives 2.
                        int borderHalf = (borderWidth + 1) / 2;
                        Rectangle rect = new Rectangle(x1, y1, x2, y2);

                        Region clipRegion = graf.Clip;
                        try
                        {
                        // The clip reaches past the rectangle by the border width, so the outer
                        // half of the pen stroke is not cut off. Example: with x2 = 99 and a
                        // border 3 wide, the clip starts at x1 - 2 and is 103 wide.
                        Rectangle elementClip = new Rectangle(x1 - borderHalf, y1 - borderHalf, x2 + 1 + borderWidth, y2 + 1 + borderWidth);
                        elementClip.Intersect(ClientDimensions);
                        if (!elementClip.IsEmpty)
                        {
                            graf.Clip = new Region(elementClip);

                            Color elementBackColor = el.BackgroundColor.DesignValue;
                            if (el.OSDefaultStyle.DesignValue)
                            {
                                elementBackColor = Color.White;
                            }
                            using (Brush brush = new SolidBrush(elementBackColor))
                            {
                                graf.FillRectangle(brush, rect);
                            }

                            // The outline is drawn from a path holding the same rectangle that was
                            // filled, so the border is centred on the edge of the background.
                            GraphicsPath gp = new GraphicsPath();
                            gp.AddRectangle(rect);

                            Color borderColor = el.BorderColor.DesignValue;
                            if (el.OSDefaultStyle.DesignValue)
                            {
                                borderColor = Color.Black;
                            }

                            using (Pen pen = new Pen(borderColor, borderWidth))
                            {
                                graf.DrawPath(pen, gp);
                            }

                            using (TextRenderPC textRenderer = new TextRenderPC(layout.FontName.DesignValue, _ScaleFactor.ScaleY(layout.FontHeight.DesignValue), _ScaleFactor.ScaleX(layout.FontWidth.DesignValue),
                                layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
                            {
                                int xPos = 0;
                                int yPos = 0;

                                // The name starts 2 scaled units in from the top-left corner. It
                                // is clipped only to the element clip, so it can run over the
                                // border.
                                xPos = x1 + _ScaleFactor.ScaleX(2);
                                yPos = y1 + _ScaleFactor.ScaleY(2);

                                Color foreColor = el.ForegroundColor.DesignValue;
                                if (el.OSDefaultStyle.DesignValue)
                                {
                                    foreColor = Color.Black;
                                }

                                // The preview shows the element's name rather than any list
                                // content.
                                textRenderer.DrawText(graf, el.ElementName.DesignValue, xPos, yPos, foreColor, elementClip);
                            }
                        }
                        }
                        finally
                        {
                            graf.Clip = clipRegion;
                            graf.SmoothingMode = sm;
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
