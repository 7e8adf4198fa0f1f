/*
 * Paints a design-time preview of a combo box element: a filled, bordered rectangle showing the
 * element's name as its text, with a light gray button strip and a black down-pointing triangle at
 * its right edge. Positions and sizes come from the named layout, scaled through _ScaleFactor,
 * offset by the client area and clipped to it. The OS default style replaces the element's colors
 * and border with a white fill, black text and border, and a one-pixel border. The previous clip
 * and smoothing mode are restored in a finally block, and any exception is logged instead of
 * propagating.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex.Elements;

namespace ValsaRio
{
    internal class LayoutRendererInputCombobox : ElementRendererBase
    {
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                ITInputCombobox dd = element as ITInputCombobox; if (dd == null) return;
                ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                if (layout == null) return;

                SmoothingMode oldSmoothingMode = graf.SmoothingMode;
                graf.SmoothingMode = SmoothingMode.AntiAlias;

                // Must be set before any ScaleX or ScaleY call below.
                _ScaleFactor.SetScaleFactor(szScale);

                int x = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                int y = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                int width = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                int height = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

                int borderWidth = _ScaleFactor.ScaleX(dd.BorderWidth.DesignValue);
                if (dd.OSDefaultStyle.DesignValue == true)
                    borderWidth = _ScaleFactor.ScaleX(1);

                int borderHalfWidth = borderWidth / 2;

                Rectangle inner = new Rectangle(x, y, width, height);

                Region oldClip = graf.Clip;
                try
                {
                // The clip grows by half the border on the left and top and by the rest on the
                // right and bottom, so a wide border is not cut off; for example, border 5 adds 2
                // pixels before the box and 3 after it.
                Rectangle newClip = new Rectangle(x - borderHalfWidth, y - borderHalfWidth, width + 1 + borderWidth, height + 1 + borderWidth);
                newClip.Intersect(ClientDimensions);
                if (newClip.IsEmpty == false)
                {
                    graf.Clip = new Region(newClip);

                    Color backgroundColor = dd.BackgroundColor.DesignValue;
                    if (dd.OSDefaultStyle.DesignValue == true)
                        backgroundColor = Color.White;

                    using (Brush b1 = new SolidBrush(backgroundColor))
                    {
                        graf.FillRectangle(b1, inner);
                    }

                    GraphicsPath path = new GraphicsPath();
                    path.AddRectangle(inner);

                    Color borderColor = dd.BorderColor.DesignValue;
                    if (dd.OSDefaultStyle.DesignValue == true)
                        borderColor = Color.Black;

                    using (Pen pen = new Pen(borderColor, borderWidth))
                    {
                        graf.DrawPath(pen, path);
                    }

                    using (VeldeZo.TextRenderPC tr = new VeldeZo.TextRenderPC(layout.FontName.DesignValue, _ScaleFactor.ScaleY(layout.FontHeight.DesignValue), _ScaleFactor.ScaleX(layout.FontWidth.DesignValue), layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
                    {
                        int tx = 0;
                        int ty = 0;
                        tx = x + _ScaleFactor.ScaleX(2);
                        ty = y + _ScaleFactor.ScaleY(2);

                        Color foregroundColor = dd.ForegroundColor.DesignValue;
                        if (dd.OSDefaultStyle.DesignValue == true)
                            foregroundColor = Color.Black;

                        // The preview shows the element's name rather than any list entry, inset 2
                        // scaled pixels from the top left and clipped to the element's clip
                        // rectangle.
                        tr.DrawText(graf, dd.ElementName.DesignValue, tx, ty, foregroundColor, newClip);
                    }

                    // Now a little drop down arrow
                    Rectangle arrowrect = new Rectangle(inner.Left + inner.Width - _ScaleFactor.ScaleX(18) - _ScaleFactor.ScaleX(1), inner.Top + _ScaleFactor.ScaleY(1), _ScaleFactor.ScaleX(18), inner.Height - _ScaleFactor.ScaleY(2));
                    // The button strip is 18 scaled pixels wide, ends 1 pixel inside the box's
                    // right edge and is inset 1 pixel at top and bottom. For example, a box
                    // spanning 0 to 149 gets a strip from 130 to 148.
                    using (Brush b1 = new SolidBrush(Color.LightGray))
                    {
                        graf.FillRectangle(b1, arrowrect);
                    }

                    // The triangle is centered in the strip: its top edge spans 3 scaled pixels
                    // either side of the center at 2 pixels above it, and its tip sits 2 pixels
                    // below the center.
                    Point pt = new Point(arrowrect.Left + arrowrect.Width / 2, arrowrect.Top + arrowrect.Height / 2);
                    GraphicsPath p2 = new GraphicsPath();
                    p2.AddLine(pt.X - _ScaleFactor.ScaleX(3), pt.Y - _ScaleFactor.ScaleY(2), pt.X + _ScaleFactor.ScaleX(3), pt.Y - _ScaleFactor.ScaleY(2));
                    p2.AddLine(pt.X + _ScaleFactor.ScaleX(3), pt.Y - _ScaleFactor.ScaleY(2), pt.X, pt.Y + _ScaleFactor.ScaleY(2));
                    p2.CloseFigure();

                    using (Brush b1 = new SolidBrush(Color.Black))
                    {
                        graf.FillPath(b1, p2);
                    }
                }
                }
                finally
                {
                    graf.Clip = oldClip;
                    graf.SmoothingMode = oldSmoothingMode;
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }
    }
}
