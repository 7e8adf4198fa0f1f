/*
 * Paints the design-time preview of a static image element for one named layout. It resolves the
 * image path (two ConvertPathToITBPath forms, tried in turn), loads the image, applies the
 * configured rotation and places it according to the scale mode. When the file is missing or
 * cannot be loaded or drawn, it paints a gray hatched box with an outline instead. Drawing is
 * clipped to the scaled box cut to the client area, and exceptions are logged.
 */
using NorsaTec;
using EvneNex.Elements;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace ValsaRio
{
    /// <summary>
    /// Renderer for ITStaticImage elements; all drawing happens in the DrawElement override.
    /// </summary>
    class LayoutRendererStaticImage : ElementRendererBase
    {
        /// <summary>
        /// Draws into graf at szScale, offset by the top-left of ClientDimensions. It draws nothing
        /// unless the element is an ITStaticImage with a layout named strLayoutName.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                ITStaticImage objElement = element as ITStaticImage;
                if (objElement != null)
                {
                    ITElementLayout objLayout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (objLayout != null)
                    {
                        SmoothingMode sm = graf.SmoothingMode;
                        graf.SmoothingMode = SmoothingMode.AntiAlias;
                        // SetScaleFactor must come before the ScaleX and ScaleY calls below.
                        _ScaleFactor.SetScaleFactor(szScale);
                        // draw the contents
                        int xPos = _ScaleFactor.ScaleX(objLayout.Left.DesignValue) + ClientDimensions.Left;
                        int yPos = _ScaleFactor.ScaleY(objLayout.Top.DesignValue) + ClientDimensions.Top;
                        // Width and height are one pixel short so that the fallback outline, which
                        // covers width + 1 pixels, fits the scaled box. rect adds the pixel back
                        // for the clip.
                        int width = _ScaleFactor.ScaleX(objLayout.Width.DesignValue) - 1;
                        int height = _ScaleFactor.ScaleY(objLayout.Height.DesignValue) - 1;
                        Rectangle rectPic = new Rectangle(xPos, yPos, width, height);
                        Region r = graf.Clip;
                        Rectangle rect = new Rectangle(xPos, yPos, width + 1, height + 1);
                        rect.Intersect(ClientDimensions);
                        if (!rect.IsEmpty)
                        {
                            // b turns true only after DrawImage returns. Any failure in loading,
                            // rotating or drawing therefore leads to the hatched placeholder.
                            bool b = false;
                            graf.Clip = new Region(rect);
                            string strPath = objElement.Parent.Program.ConvertPathToITBPath(objElement.ElementValue.DesignValue, false);
                            if (!File.Exists(strPath))
                            {
                                strPath = objElement.Parent.Program.ConvertPathToITBPath(objElement.ElementValue.DesignValue, true);
                            }
                            if (File.Exists(strPath))
                            {
                                try
                                {
                                    using (Image pic = new Bitmap(strPath))
                                    {
                                        // RotateFlip rotates the bitmap clockwise in place before
                                        // sizing, so the placement below already uses the swapped
                                        // width and height of a quarter turn.
                                        switch (objElement.ImageRotation.DesignValue)
                                        {
                                            case ITStaticImage.Rotations.VerticalUp:
                                                pic.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                                break;
                                            case ITStaticImage.Rotations.Inverted:
                                                pic.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                                break;
                                            case ITStaticImage.Rotations.VerticalDown:
                                                pic.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                                break;
                                            case ITStaticImage.Rotations.Horizontal:
                                            default:
                                                break;
                                        }
                                        int nTargX = xPos;
                                        int nTargY = yPos;
                                        int nTargW = width;
                                        int nTargH = height;

                                        // None keeps the natural scaled size at the top-left, and
                                        // Center centres that same size. A mode not listed keeps
                                        // the full box and stretches the image into it. Overflow
                                        // in any mode is cut off by the clip.
                                        switch (objElement.ScaleMode.DesignValue)
                                        {
                                            case ITStaticImage.ScaleModes.None:
                                                {
                                                    nTargW = _ScaleFactor.ScaleX(pic.Width);
                                                    nTargH = _ScaleFactor.ScaleX(pic.Height);
                                                }
                                                break;
                                            case ITStaticImage.ScaleModes.Center:
                                                {
                                                    nTargW = _ScaleFactor.ScaleX(pic.Width);
                                                    nTargH = _ScaleFactor.ScaleX(pic.Height);
                                                    nTargX = (width - nTargW) / 2 + xPos;
                                                    nTargY = (height - nTargH) / 2 + yPos;
                                                }
                                                break;
                                            case ITStaticImage.ScaleModes.Zoom:
                                                {
                                                    // Zoom fits the image inside the box and keeps its
                                                    // aspect ratio, using integer arithmetic. Example
                                                    // with a 199x99 box: a 400x100 picture gives 199x49
                                                    // at y offset 25, and a 100x400 picture gives 24x99
                                                    // at x offset 87.
                                                    nTargH = (pic.Height * nTargW) / pic.Width;
                                                    if (nTargH > height)
                                                    {
                                                        // adjust back
                                                        nTargW = (pic.Width * height) / pic.Height;
                                                        nTargH = height;
                                                    }
                                                    nTargX = (width - nTargW) / 2 + xPos;
                                                    nTargY = (height - nTargH) / 2 + yPos;
                                                }
                                                break;
                                        }
                                        graf.DrawImage(pic, nTargX, nTargY, nTargW, nTargH);
                                        b = true;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Reached when the file is missing at both paths or when loading or
                            // drawing it failed.
                            if (!b)
                            {
                                // image could not be rendered, draw hatch rect
                                using (HatchBrush br = new HatchBrush(HatchStyle.ForwardDiagonal, Color.DarkGray, Color.White))
                                {
                                    graf.FillRectangle(br, xPos, yPos, width, height);
                                }
                                using (Pen pen = new Pen(Color.DarkGray, 1f))
                                {
                                    graf.DrawRectangle(pen, xPos, yPos, width, height);
                                }
                            }
                            // The caller's clip goes back once the element or its placeholder has
                            // been drawn.
                            graf.Clip = r;
                        }
                        // Restores the smoothing mode saved at the start.
                        graf.SmoothingMode = sm;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure ends this element's drawing and is only logged, so painting of other
                // elements can continue.
                ErrorLogging.LogException(ex);
            }
        }
    }
}
