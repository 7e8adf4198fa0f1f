/*
 * Paints the design-time preview of an input text box for one named layout. It builds the outline
 * shape (rectangle, rounded, or half-circle ends, forced to rectangle under OSDefaultStyle), fills
 * it, strokes the border, then draws optional left and right images and finally the element name
 * as text. The left image's width pushes the text start to the right. Clipping covers the scaled
 * box widened by the border and cut to the client area. Clip and smoothing are restored in a
 * finally block, and exceptions are logged.
 */
using VeldeZo;
using NorsaTec;
using EvneNex.Elements;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace ValsaRio
{
    /// <summary>
    /// Renderer for ITInputText elements; all drawing happens in the DrawElement override.
    /// </summary>
    class LayoutRendererInputText : ElementRendererBase
    {
        /// <summary>
        /// Draws into graf at szScale, offset by the top-left of ClientDimensions. It draws nothing
        /// unless the element is an ITInputText and has a layout named strLayoutName.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                // Other element types give null here and are skipped without error.
                ITInputText objElement = element as ITInputText;
                if (objElement != null)
                {
                    ITElementLayout objLayout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (objLayout != null)
                    {
                        SmoothingMode sm = graf.SmoothingMode;
                        graf.SmoothingMode = SmoothingMode.AntiAlias;
                        // SetScaleFactor must run before the ScaleX and ScaleY calls below, so
                        // that every size uses this call's scale.
                        _ScaleFactor.SetScaleFactor(szScale);
                        // draw the contents
                        int xPos = _ScaleFactor.ScaleX(objLayout.Left.DesignValue) + ClientDimensions.Left;
                        int yPos = _ScaleFactor.ScaleY(objLayout.Top.DesignValue) + ClientDimensions.Top;
                        int width = _ScaleFactor.ScaleX(objLayout.Width.DesignValue);
                        int height = _ScaleFactor.ScaleY(objLayout.Height.DesignValue);
                        // border is the scaled pen width. Half of it is added around the clip
                        // because a pen centred on the outline reaches that far outside the box.
                        int border = _ScaleFactor.ScaleX(objElement.BorderWidth.DesignValue);
                        int borderhalf = border / 2;
                        Rectangle rect = new Rectangle(xPos, yPos, width, height);
                        Region r = graf.Clip;
                        try
                        {
                        // Example: with border 4 and borderhalf 2, the clip starts 2 pixels left
                        // of and above the box and ends 3 pixels beyond its right and bottom
                        // edges. It is then cut to the client area.
                        Rectangle rectClip = new Rectangle(xPos - borderhalf, yPos - borderhalf, width + 1 + border, height + 1 + border);
                        rectClip.Intersect(ClientDimensions);
                        if (!rectClip.IsEmpty)
                        {
                            graf.Clip = new Region(rectClip);
                            // create path
                            GraphicsPath path = new GraphicsPath();
                            // Under OSDefaultStyle the configured shape is ignored and a plain
                            // rectangle is used.
                            ITInputText.TextboxShapes ts = objElement.Shape.DesignValue;
                            if (objElement.OSDefaultStyle.DesignValue)
                            {
                                ts = ITInputText.TextboxShapes.Rectangle;
                            }
                            switch (ts)
                            {
                                case ITInputText.TextboxShapes.Rectangle:
                                    {
                                        // Smoothing is turned off so the straight rectangle edges
                                        // stay crisp. It is turned back on before the images and
                                        // the text are drawn.
                                        graf.SmoothingMode = SmoothingMode.None;
                                        path.AddRectangle(rect);
                                        break;
                                    }
                                case ITInputText.TextboxShapes.Rounded:
                                    {
                                        // The scaled corner radius is limited to half the height
                                        // and half the width, and raised to at least 1. For
                                        // example, height 30, width 200 and a scaled radius of 20
                                        // give 15.
                                        int nRadius = _ScaleFactor.ScaleX(objElement.CornerRadius.DesignValue);
                                        if (nRadius > height / 2)
                                        {
                                            nRadius = height / 2;
                                        }
                                        if (nRadius > width / 2)
                                        {
                                            nRadius = width / 2;
                                        }
                                        if (nRadius < 1)
                                        {
                                            nRadius = 1;
                                        }
                                        // Corners are added in the order top-right, bottom-right,
                                        // bottom-left, top-left, each joined by an edge line.
                                        // GraphicsPath connects consecutive segments, and
                                        // CloseFigure joins the last one back to the first.
                                        Rectangle rectArc = new Rectangle(xPos + width - nRadius * 2, yPos, nRadius * 2, nRadius * 2);
                                        path.AddArc(rectArc, 270, 90);
                                        path.AddLine(xPos + width, yPos + nRadius, xPos + width, yPos + height - nRadius);
                                        rectArc = new Rectangle(xPos + width - nRadius * 2, yPos + height - nRadius * 2, nRadius * 2, nRadius * 2);
                                        path.AddArc(rectArc, 0, 90);
                                        rectArc.Offset(-1, -1);
                                        path.AddLine(xPos + nRadius, yPos + height, xPos + width - nRadius, yPos + height);
                                        rectArc = new Rectangle(xPos, yPos + height - nRadius * 2, nRadius * 2, nRadius * 2);
                                        path.AddArc(rectArc, 90, 90);
                                        rectArc.Offset(1, -1);
                                        path.AddLine(xPos, yPos + nRadius, xPos, yPos + height - nRadius);
                                        rectArc = new Rectangle(xPos, yPos, nRadius * 2, nRadius * 2);
                                        path.AddArc(rectArc, 180, 90);
                                        rectArc.Offset(1, 1);
                                        path.AddLine(xPos + nRadius, yPos, xPos + width - nRadius, yPos);
                                        path.CloseFigure();
                                        break;
                                    }
                                case ITInputText.TextboxShapes.HalfCircle:
                                    {
                                        // radius and height size are bound to the size of the whole control
                                        int nSideHeight = height;
                                        int nSideOffY = yPos;
                                        // The end radius is half the height, capped at half the
                                        // width and at least 1. When the cap applies, the ends are
                                        // centred vertically. For example, width 40 and height 60
                                        // give radius 20, side height 40 and an offset of yPos +
                                        // 10.
                                        int nRadius = height / 2;
                                        if (nRadius > width / 2)
                                        {
                                            nRadius = width / 2;
                                        }
                                        if (nRadius < 1)
                                        {
                                            nRadius = 1;
                                        }
                                        if (nSideHeight > nRadius * 2)
                                        {
                                            nSideHeight = nRadius * 2;
                                            nSideOffY = yPos + (height - nSideHeight) / 2;
                                        }
                                        // right hand arc circle
                                        // 2 times radius includes the border
                                        Rectangle rectArc = new Rectangle(xPos + width - (nRadius * 2), nSideOffY, nRadius * 2, nRadius * 2);
                                        // The right arc starts at 270 degrees and sweeps 180,
                                        // running from the top of the right end to its bottom. The
                                        // left arc starts at 90 degrees and sweeps 180, running
                                        // from bottom to top.
                                        path.AddArc(rectArc, 270, 180);
                                        // bottom line between the arcs
                                        rectArc.Offset(0, 0);
                                        path.AddLine(xPos + nRadius, nSideOffY + nSideHeight, xPos + width - (nRadius), nSideOffY + nSideHeight);
                                        // left hand arc circle
                                        // 2 times radius includes the border
                                        rectArc = new Rectangle(xPos, nSideOffY + nSideHeight - (nRadius * 2), nRadius * 2, nRadius * 2);
                                        path.AddArc(rectArc, 90, 180);
                                        // top line between the arcs
                                        path.AddLine(xPos + nRadius, nSideOffY, xPos + width - (nRadius), nSideOffY);
                                        path.CloseFigure();
                                        break;
                                    }
                            }
                            // OSDefaultStyle forces a white background.
                            Color clrBackground = objElement.BackgroundColor.DesignValue;
                            if (objElement.OSDefaultStyle.DesignValue)
                            {
                                clrBackground = Color.White;
                            }
                            using (Brush br = new SolidBrush(clrBackground))
                            {
                                // The rectangle shape is filled directly from rect; the rounded
                                // and half-circle shapes are filled from the path.
                                if (ts == ITInputText.TextboxShapes.Rectangle)
                                {
                                    graf.FillRectangle(br, rect);
                                }
                                else
                                {
                                    graf.FillPath(br, path);
                                }
                            }
                            Color clrBorder = objElement.BorderColor.DesignValue;
                            if (objElement.OSDefaultStyle.DesignValue)
                            {
                                clrBorder = Color.Black;
                            }
                            // OSDefaultStyle forces a black border of one scaled pixel, whatever
                            // BorderWidth says.
                            if (objElement.OSDefaultStyle.DesignValue)
                            {
                                border = _ScaleFactor.ScaleX(1);
                            }
                            // A border width of 0 skips the outline entirely.
                            if (border > 0)
                            {
                                using (Pen pen = new Pen(clrBorder, border))
                                {
                                    if (ts == ITInputText.TextboxShapes.Rectangle)
                                    {
                                        // If all four edge flags are set, one DrawRectangle is
                                        // used; otherwise only the chosen edges are drawn. Both
                                        // cases use the last pixel row and column inside rect. For
                                        // example, with Left 10 and Width 100, the right edge is
                                        // drawn at x 109.
                                        if (objElement.RectangleBorderBottom.DesignValue &&
                                            objElement.RectangleBorderLeft.DesignValue &&
                                            objElement.RectangleBorderTop.DesignValue &&
                                            objElement.RectangleBorderRight.DesignValue)
                                        {
                                            graf.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                                        }
                                        else
                                        {
                                            if (objElement.RectangleBorderBottom.DesignValue)
                                            {
                                                graf.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                                            }
                                            if (objElement.RectangleBorderLeft.DesignValue)
                                            {
                                                graf.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Left, rect.Top);
                                            }
                                            if (objElement.RectangleBorderTop.DesignValue)
                                            {
                                                graf.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                                            }
                                            if (objElement.RectangleBorderRight.DesignValue)
                                            {
                                                graf.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The rounded and half-circle shapes are stroked along the
                                        // same path that was filled.
                                        graf.DrawPath(pen, path);
                                    }
                                }
                            }
                            // Smoothing goes back to antialiasing for the images and the text.
                            graf.SmoothingMode = SmoothingMode.AntiAlias;
                            // nLeftImgWidth stays 0 when there is no left image, under
                            // OSDefaultStyle, or when loading fails. In those cases the text
                            // starts near the left edge.
                            int nLeftImgWidth = 0;
                            if (!objElement.OSDefaultStyle.DesignValue)
                            {
                                // draw left image if any
                                string strPathLeftImg = objElement.Parent.Program.ConvertPathToITBPath(objElement.LeftImage.DesignValue, false);
                                // The false form of ConvertPathToITBPath is tried first; the true
                                // form is used only if no file exists there.
                                if (!File.Exists(strPathLeftImg))
                                {
                                    strPathLeftImg = objElement.Parent.Program.ConvertPathToITBPath(objElement.LeftImage.DesignValue, true);
                                }
                                if (File.Exists(strPathLeftImg))
                                {
                                    try
                                    {
                                        using (Image pic = new Bitmap(strPathLeftImg))
                                        {
                                            int w = 0;
                                            int h = 0;
                                            int x = 0;
                                            int y = 0;
                                            // The image starts at its natural size, scaled. A
                                            // positive LeftImageWidth or LeftImageHeight replaces
                                            // that size, and both overrides pass through ScaleY.
                                            w = _ScaleFactor.ScaleX(pic.Width);
                                            h = _ScaleFactor.ScaleY(pic.Height);
                                            if (objElement.LeftImageWidth.DesignValue > 0)
                                            {
                                                w = _ScaleFactor.ScaleY(objElement.LeftImageWidth.DesignValue);
                                            }
                                            if (objElement.LeftImageHeight.DesignValue > 0)
                                            {
                                                h = _ScaleFactor.ScaleY(objElement.LeftImageHeight.DesignValue);
                                            }
                                            // The left margin equals the vertical centring margin.
                                            // For example, height 30 and h 20 place the image at
                                            // xPos + 5, yPos + 5.
                                            x = xPos + (height - h) / 2;
                                            y = yPos + (height - h) / 2;
                                            // max half the width
                                            if (x > xPos + width / 2 - w)
                                            {
                                                x = xPos + width / 2 - w;
                                            }
                                            graf.DrawImage(pic, x, y, w, h);
                                            // The distance from xPos to the image's right edge
                                            // becomes the text indent. In the first example above
                                            // it is 5 + 20 = 25.
                                            nLeftImgWidth = x + w - xPos;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            if (!objElement.OSDefaultStyle.DesignValue)
                            {
                                // draw right image if any
                                string strPathRightImg = objElement.Parent.Program.ConvertPathToITBPath(objElement.RightImage.DesignValue, false);
                                if (!File.Exists(strPathRightImg))
                                {
                                    strPathRightImg = objElement.Parent.Program.ConvertPathToITBPath(objElement.RightImage.DesignValue, true);
                                }
                                if (File.Exists(strPathRightImg))
                                {
                                    try
                                    {
                                        using (Image pic = new Bitmap(strPathRightImg))
                                        {
                                            int w = 0;
                                            int h = 0;
                                            int x = 0;
                                            int y = 0;
                                            w = _ScaleFactor.ScaleX(pic.Width);
                                            h = _ScaleFactor.ScaleY(pic.Height);
                                            if (objElement.RightImageWidth.DesignValue > 0)
                                            {
                                                w = _ScaleFactor.ScaleY(objElement.RightImageWidth.DesignValue);
                                            }
                                            if (objElement.RightImageHeight.DesignValue > 0)
                                            {
                                                h = _ScaleFactor.ScaleY(objElement.RightImageHeight.DesignValue);
                                            }
                                            // The right image mirrors the left one, with a right
                                            // margin equal to the vertical margin. For example,
                                            // width 200, height 30 and a 20 by 20 image give x =
                                            // xPos + 175.
                                            x = xPos + width - w - (height - h) / 2;
                                            y = yPos + (height - h) / 2;
                                            // minimize to half the width
                                            if (x < xPos + width / 2)
                                            {
                                                x = xPos + width / 2;
                                            }
                                            graf.DrawImage(pic, x, y, w, h);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // Font name, scaled height and width, bold, italic, underline and
                            // strikeout all come from the element layout.
                            using (TextRenderPC textRender = new TextRenderPC(objLayout.FontName.DesignValue, _ScaleFactor.ScaleY(objLayout.FontHeight.DesignValue), _ScaleFactor.ScaleX(objLayout.FontWidth.DesignValue), objLayout.FontBold.DesignValue, objLayout.FontItalic.DesignValue, objLayout.FontUnderline.DesignValue, objLayout.FontStrikeout.DesignValue))
                            {
                                int nActualX = 0, nActualY = 0;
                                // Text starts a scaled 2 pixels after the left image. It is
                                // centred vertically on the font height, not on measured text. For
                                // example, height 30 and a scaled font of 12 give yPos + 9.
                                nActualX = xPos + nLeftImgWidth + _ScaleFactor.ScaleX(2);
                                nActualY = yPos + height / 2 - _ScaleFactor.ScaleY(objLayout.FontHeight.DesignValue) / 2;
                                Color clr = objElement.ForegroundColor.DesignValue;
                                if (objElement.OSDefaultStyle.DesignValue)
                                {
                                    clr = Color.Black;
                                }
                                // The element name is drawn, clipped to rectClip, so it can run
                                // over the right image and the border but not outside the widened
                                // box.
                                textRender.DrawText(graf, objElement.ElementName.DesignValue, nActualX, nActualY, clr, rectClip);
                            }
                        }
                        }
                        finally
                        {
                            // Runs on every path through the inner try, handing the caller its
                            // clip and smoothing mode back.
                            graf.Clip = r;
                            graf.SmoothingMode = sm;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops this element's drawing and is logged, so it does not break
                // painting of the rest of the layout.
                ErrorLogging.LogException(ex);
            }
        }
    }
}
