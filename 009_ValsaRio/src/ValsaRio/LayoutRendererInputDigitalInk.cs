/*
 * Draws a digital ink input element onto a caller's Graphics for a named layout, scaled to the
 * current display. The element is first painted into an offscreen bitmap sized to its unrotated
 * shape. That painting is a background fill, an optional border, and an optional signature line
 * with a localized caption. The bitmap is then rotated to the element's orientation and copied to
 * the scaled position. The caller's clip is narrowed to the element's box for the copy and
 * restored afterwards, and any exception is logged and swallowed so none reaches the caller.
 */
namespace ValsaRio
{
    /// <summary>
    /// Renderer for ink input elements; it relies on the inherited _ScaleFactor, which DrawElement
    /// resets from szScale on every call before scaling anything.
    /// </summary>
    internal class LayoutRendererInputDigitalInk : EvneNex.Elements.ElementRendererBase
    {
        /// <summary>
        /// Draws nothing when the element is not an ink input or has no layout named strLayoutName;
        /// any error thrown inside is handled by the catch at the end.
        /// </summary>
        internal override void DrawElement(System.Drawing.Graphics grafOrig, EvneNex.Elements.ITElement element, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                EvneNex.Elements.ITInputDigitalInk input = element as EvneNex.Elements.ITInputDigitalInk;
                if (input != null)
                {
                    EvneNex.Elements.ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as EvneNex.Elements.ITElementLayout;
                    if (layout != null)
                    {
                        // The scale factor is shared renderer state, so it has to be set from
                        // szScale before any ScaleX/ScaleY call below; otherwise the scale left by
                        // an earlier call would be used.
                        _ScaleFactor.SetScaleFactor(szScale);
                        // Design units are scaled and then offset by the client area's top-left
                        // corner, which gives the screen position of the element's top-left
                        // corner.
                        int scaledOrigX = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int scaledOrigY = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        int scaledWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue);
                        int scaledHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue);
                        int scaledBorderWidth = _ScaleFactor.ScaleX(input.BorderWidth.DesignValue);
                        // Integer division: a border of 3 gives a half of 1, and a border of 1
                        // gives 0.
                        int halfBorderWidth = scaledBorderWidth / 2;
                        System.Drawing.Region saveRegion = grafOrig.Clip;
                        try
                        {
                        // The clip box starts half a border above and to the left of the element
                        // and covers its size plus one plus the full border. For example, origin
                        // (10,20), size 100x40 and border 3 give (9,19) with size 104x44, which is
                        // then trimmed to the client area.
                        System.Drawing.Rectangle clientRect = new System.Drawing.Rectangle(scaledOrigX - halfBorderWidth, scaledOrigY - halfBorderWidth, scaledWidth + 1 + scaledBorderWidth, scaledHeight + 1 + scaledBorderWidth);
                        clientRect.Intersect(ClientDimensions);
                        // Nothing is drawn when the element lies wholly outside the client area,
                        // and the finally block still restores the clip.
                        if (!clientRect.IsEmpty)
                        {
                            grafOrig.Clip = new System.Drawing.Region(clientRect);
                            int origX = 0;
                            int origY = 0;
                            int imageWidth = 0;
                            int imageHeight = 0;
                            // Vertical rotations draw on a bitmap with width and height swapped,
                            // so the later quarter turn gives back the layout's shape. For
                            // example, a 100x40 element set to VerticalUp uses a 40x100 bitmap,
                            // which Rotate270 turns into 100x40.
                            if ((input.Rotation.DesignValue == EvneNex.Elements.ITInputDigitalInk.Rotations.Horizontal) || (input.Rotation.DesignValue == EvneNex.Elements.ITInputDigitalInk.Rotations.Inverted))
                            {
                                imageWidth = scaledWidth;
                                imageHeight = scaledHeight;
                            }
                            else
                            {
                                imageWidth = scaledHeight;
                                imageHeight = scaledWidth;
                            }
                            // Drawing is skipped when either scaled side is zero or negative, so
                            // no bitmap is created for an element with no visible area.
                            if ((imageWidth > 0) && (imageHeight > 0))
                            {
                                // The Bitmap constructor that takes a Graphics copies that
                                // Graphics' resolution, so the offscreen image matches the target
                                // surface.
                                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(imageWidth, imageHeight, grafOrig))
                                {
                                    using (System.Drawing.Graphics graf = System.Drawing.Graphics.FromImage(image))
                                    {
                                        System.Drawing.Drawing2D.SmoothingMode smoothingMode = graf.SmoothingMode;
                                        graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                        graf.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                        // The frame is one pixel smaller than the bitmap because
                                        // DrawRectangle covers width plus one pixels; this keeps
                                        // the right and bottom edges inside the image.
                                        System.Drawing.Rectangle frameRect = new System.Drawing.Rectangle(origX, origY, imageWidth - 1, imageHeight - 1);
                                        System.Drawing.Color backgroundColor = input.BackgroundColor.DesignValue;
                                        graf.Clear(backgroundColor);
                                        System.Drawing.Color borderColor = input.BorderColor.DesignValue;
                                        if (scaledBorderWidth > 0)
                                        {
                                            using (System.Drawing.Pen pen = new System.Drawing.Pen(borderColor, scaledBorderWidth))
                                            {
                                                graf.DrawRectangle(pen, frameRect);
                                            }
                                        }
                                        // The line is inset by one tenth of the frame width on
                                        // each side and sits one text height, in pixels, above the
                                        // frame's bottom. For example, a 99x39 frame with a scaled
                                        // font height of 12 gives textHeight 16, so the line runs
                                        // from x 9 to x 90 at y 23.
                                        if (input.ShowSignatureLine.DesignValue)
                                        {
                                            int startSignX;
                                            int endSignX;
                                            int signY;
                                            int offsetFromBottom = 10;
                                            int textHeight = _ScaleFactor.ScaleY(layout.FontHeight.DesignValue);
                                            textHeight = textHeight * 4 / 3; // scaled from points to pixels
                                            startSignX = frameRect.Left + (frameRect.Width / offsetFromBottom);
                                            endSignX = frameRect.Right - (frameRect.Width / offsetFromBottom);
                                            signY = frameRect.Bottom - textHeight;
                                            using (System.Drawing.Pen pen = new System.Drawing.Pen(borderColor, 2))
                                            {
                                                graf.DrawLine(pen, startSignX, signY, endSignX, signY);
                                            }
                                            // The caption comes from the program's string table
                                            // for the current language, under a key built by the
                                            // element; a blank or whitespace-only entry leaves
                                            // just the line.
                                            string strLine = input.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, input.BuildSignatureLineTextPropertyName(""));
                                            if (strLine.Trim().Length > 0)
                                            {
                                                using (VeldeZo.TextRenderPC renderer = new VeldeZo.TextRenderPC(layout.FontName.DesignValue, _ScaleFactor.ScaleY(layout.FontHeight.DesignValue), _ScaleFactor.ScaleX(layout.FontWidth.DesignValue), layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
                                                {
                                                    int textX = 0;
                                                    int textY = 0;
                                                    System.Drawing.Size textSize = renderer.GetTextSize(graf, strLine);
                                                    // The caption is centred on the frame; for example,
                                                    // frame width 99 and text width 40 give 0 + 49 - 20
                                                    // = 29. It is drawn at the line's y.
                                                    textX = origX + (frameRect.Width / 2) - (textSize.Width / 2);
                                                    textY = signY;
                                                    renderer.DrawString(graf, strLine, textX, textY, borderColor);
                                                }
                                            }
                                        }
                                        graf.SmoothingMode = smoothingMode;
                                        // The rotation turns the finished picture, border and
                                        // caption included, so both follow the element's
                                        // orientation; Horizontal leaves the image as drawn.
                                        switch (input.Rotation.DesignValue)
                                        {
                                            case EvneNex.Elements.ITInputDigitalInk.Rotations.VerticalUp:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                                                break;
                                            case EvneNex.Elements.ITInputDigitalInk.Rotations.Inverted:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                                                break;
                                            case EvneNex.Elements.ITInputDigitalInk.Rotations.VerticalDown:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                                                break;
                                            case EvneNex.Elements.ITInputDigitalInk.Rotations.Horizontal:
                                                break;
                                        }
                                        // The image is placed at the element's origin, not the
                                        // expanded clip origin; the clip set above limits what
                                        // reaches the caller's surface.
                                        grafOrig.DrawImage(image, scaledOrigX, scaledOrigY);
                                    }
                                }
                            }
                        }
                        }
                        finally
                        {
                            // Restores the caller's clip even when drawing throws, so later
                            // elements are not limited to this element's box.
                            grafOrig.Clip = saveRegion;
                        }
                    }
                }
            }
            catch (System.Exception Error)
            {
                // The exception is logged and swallowed, so a failing element does not stop the
                // caller's rendering.
                NorsaTec.ErrorLogging.LogException(Error);
            }
        }
    }
}
