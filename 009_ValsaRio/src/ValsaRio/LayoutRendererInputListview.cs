/*
 * Paints the design-time preview of an input list view for one named layout. It resolves the
 * element layout and the row layout of that name, fills the scaled element box, then repeats the
 * row template as many times as whole rows fit in the height. Each row gets a vertical gradient
 * background. Then each field that has a layout under the row layout's name is clipped to the row
 * and drawn either as an image or as aligned, wrapped text, and the selected field gets a dotted
 * outline. Row separators follow each row, the element border is drawn last, and exceptions are
 * logged instead of propagating.
 */
using VeldeZo;
using NorsaTec;
using EvneNex.Elements;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace ValsaRio
{
    /// <summary>
    /// Renderer for ITInputListview elements; all of its work happens in the DrawElement override.
    /// </summary>
    class LayoutRendererInputListview : ElementRendererBase
    {
        /// <summary>
        /// Draws into graf at szScale, offset by the top-left of ClientDimensions. ClientDimensions
        /// also bounds every clip region, so nothing lands outside the client area. Nothing is
        /// drawn unless the element is an ITInputListview and both the element layout and the row
        /// layout named strLayoutName exist.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                // The as-cast yields null for any other element type, so such elements are skipped
                // without error.
                ITInputListview objElement = element as ITInputListview;
                if (objElement != null)
                {
                    ITElementLayout objLayout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (objLayout != null)
                    {
                        // Row layouts live in their own list on the element, separate from
                        // listElementLayouts, but are looked up by the same name.
                        ITInputListviewRowLayout objSubLayout = objElement.listRowLayouts.GetLayoutByName(strLayoutName) as ITInputListviewRowLayout;
                        if (objSubLayout != null)
                        {
                            // The current smoothing mode is kept in sm so that the finally block
                            // below can hand the caller's Graphics back unchanged.
                            SmoothingMode sm = graf.SmoothingMode;
                            graf.SmoothingMode = SmoothingMode.AntiAlias;
                            // SetScaleFactor must run before any ScaleX or ScaleY call, so that
                            // every position and size below uses this call's scale.
                            _ScaleFactor.SetScaleFactor(szScale);
                            // draw the contents
                            int xPos = _ScaleFactor.ScaleX(objLayout.Left.DesignValue) + ClientDimensions.Left;
                            int yPos = _ScaleFactor.ScaleY(objLayout.Top.DesignValue) + ClientDimensions.Top;
                            // Width and height are one pixel smaller than the scaled box, because
                            // DrawRectangle covers width + 1 pixels. For example, a scaled width
                            // of 200 becomes 199, and the final border then spans exactly columns
                            // xPos to xPos + 199.
                            int width = _ScaleFactor.ScaleX(objLayout.Width.DesignValue) - 1;
                            int height = _ScaleFactor.ScaleY(objLayout.Height.DesignValue) - 1;
                            Rectangle rectPic = new Rectangle(xPos, yPos, width, height);
                            // The caller's clip region is saved here and restored in the finally
                            // block, even when drawing throws.
                            Region r = graf.Clip;
                            try
                            {
                            // rect adds back the pixel removed above and is cut to the client
                            // area. It serves as the clip for the whole element and as the bound
                            // for every row. When it is empty, nothing is drawn, but the finally
                            // block still runs.
                            Rectangle rect = new Rectangle(xPos, yPos, width + 1, height + 1);
                            rect.Intersect(ClientDimensions);
                            if (!rect.IsEmpty)
                            {
                                graf.Clip = new Region(rect);
                                // With OSDefaultStyle set, the configured colours are replaced by
                                // fixed ones: white here, and black or transparent further down.
                                Color cBackgroundFinal = objSubLayout.BackgroundColor.DesignValue;
                                if (objElement.OSDefaultStyle.DesignValue)
                                {
                                    cBackgroundFinal = Color.White;
                                }
                                using (Brush br = new SolidBrush(cBackgroundFinal))
                                {
                                    graf.FillRectangle(br, rectPic);
                                }
                                // draw the rows
                                int yRow = yPos;
                                // nRowHeight is the height of each row rectangle. yRow advances by
                                // the same scaled value, so rows are placed edge to edge.
                                int nRowHeight = _ScaleFactor.ScaleY(objSubLayout.RowHeight.DesignValue);
                                // nRowSep is the separator pen thickness. Under OSDefaultStyle it
                                // is forced to one scaled pixel, whatever the row layout says.
                                int nRowSep = _ScaleFactor.ScaleY(objSubLayout.RowSeparatorThickness.DesignValue);
                                if (objElement.OSDefaultStyle.DesignValue)
                                {
                                    nRowSep = _ScaleFactor.ScaleY(1);
                                }
                                // rowy repeats the row height but is clamped to at least 1, so
                                // that the row count below never divides by zero.
                                int rowy = _ScaleFactor.ScaleY(objSubLayout.RowHeight.DesignValue);
                                if (rowy < 1)
                                {
                                    rowy = 1;
                                }
                                // Integer division counts only whole rows. For example, height 99
                                // with rowy 20 gives 4 rows, and the last 19 pixels keep only the
                                // plain background fill.
                                int nNumRows = height / rowy;
                                for (int a = 0; a < nNumRows; a++)
                                {
                                    // prepare rectangle
                                    Rectangle rectRow = new Rectangle(xPos, yRow, width, nRowHeight);
                                    rectRow.Intersect(rect); // only the visible part
                                    // A row that lies entirely outside the visible rect skips its
                                    // background and fields. It still advances yRow and gets its
                                    // separator.
                                    if (rectRow.Width > 0 && rectRow.Height > 0)
                                    {
                                        // draw the background
                                        using (LinearGradientBrush lgBr = new LinearGradientBrush(rectRow, cBackgroundFinal, cBackgroundFinal, 90f))
                                        {
                                            // The gradient ranges are percentages that become
                                            // fractions. Because the colour blend replaces the two
                                            // colours given to the brush, the 90 degree brush runs
                                            // from TopGradientColor down to BottomGradientColor.
                                            float fTop = objSubLayout.GradientRangeTop.DesignValue / 100f;
                                            float fBottom = objSubLayout.GradientRangeBottom.DesignValue / 100f;
                                            ColorBlend cb = new ColorBlend();
                                            // Example: GradientRangeTop 70 and GradientRangeBottom
                                            // 20 give positions 0, 0.3, 0.8, 1. The top colour
                                            // fades into the background over the first 30% of the
                                            // row, stays flat until 80%, then fades into the
                                            // bottom colour.
                                            cb.Positions = new float[] { 0f, 1f - fTop, 1f - fBottom, 1f };
                                            cb.Colors = new Color[] { objSubLayout.TopGradientColor.DesignValue, cBackgroundFinal, cBackgroundFinal, objSubLayout.BottomGradientColor.DesignValue };
                                            lgBr.InterpolationColors = cb;
                                            graf.FillRectangle(lgBr, rectRow);
                                        }
                                        // draw the fields
                                        foreach (ITInputListviewField objField in objElement.listFields)
                                        {
                                            // Field layouts are found by the row layout's
                                            // LayoutName, not by strLayoutName. A field without
                                            // such a layout is skipped in every row.
                                            ITInputListviewFieldLayout objFieldLayout = objField.listLayouts.GetLayoutByName(objSubLayout.LayoutName.DesignValue) as ITInputListviewFieldLayout;
                                            if (objFieldLayout != null)
                                            {
                                                // Field offsets are added to the top-left of the
                                                // visible row rectangle, so each row repeats the
                                                // same field arrangement one row height lower.
                                                Rectangle rFldRect = new Rectangle(rectRow.Left + _ScaleFactor.ScaleX(objFieldLayout.Left.DesignValue), rectRow.Top + _ScaleFactor.ScaleY(objFieldLayout.Top.DesignValue), _ScaleFactor.ScaleX(objFieldLayout.Width.DesignValue), _ScaleFactor.ScaleY(objFieldLayout.Height.DesignValue));
                                                // rFldRectClipped is the field box cut to the row.
                                                // It is used as the clip, as the text clip and for
                                                // the selection outline. The unclipped rFldRect
                                                // positions the background, the image and the text
                                                // layout.
                                                Rectangle rFldRectClipped = rectRow;
                                                rFldRectClipped.Intersect(rFldRect);
                                                if (!rFldRectClipped.IsEmpty)
                                                {
                                                    // The element-level clip is saved here and put back
                                                    // after the field, so the next field and the
                                                    // separators are not confined to this field's box.
                                                    Region rFldClip = graf.Clip;
                                                    graf.Clip = new Region(rFldRectClipped);
                                                    Color clr = objFieldLayout.ForegroundColor.DesignValue;
                                                    if (objElement.OSDefaultStyle.DesignValue)
                                                    {
                                                        clr = Color.Black;
                                                    }
                                                    Color cBackgroundFldFinal = objFieldLayout.BackgroundColor.DesignValue;
                                                    if (objElement.OSDefaultStyle.DesignValue)
                                                    {
                                                        // Under OSDefaultStyle the field background is
                                                        // transparent, so the alpha test below skips the
                                                        // fill.
                                                        cBackgroundFldFinal = Color.Transparent;
                                                    }
                                                    // A fully transparent background colour (alpha 0)
                                                    // draws nothing, so the fill is skipped.
                                                    if (cBackgroundFldFinal.A > 0)
                                                    {
                                                        using (Brush br = new SolidBrush(cBackgroundFldFinal))
                                                        {
                                                            graf.FillRectangle(br, rFldRect);
                                                        }
                                                    }
                                                    string strRenderText;
                                                    // When UseValFileField is set, the field's FieldName
                                                    // is shown; otherwise FixedText is shown. For image
                                                    // fields, this same string is used as the image
                                                    // path.
                                                    if (objField.UseValFileField.DesignValue)
                                                    {
                                                        strRenderText = objField.FieldName.DesignValue;
                                                    }
                                                    else
                                                    {
                                                        strRenderText = objField.FixedText.DesignValue;
                                                    }
                                                    if (objField.FieldImage.DesignValue)
                                                    {
                                                        // ConvertPathToITBPath is called with false first.
                                                        // The true form is tried only when no file exists at
                                                        // the first result.
                                                        string strPath = objElement.Parent.Program.ConvertPathToITBPath(strRenderText, false);
                                                        if (!File.Exists(strPath))
                                                        {
                                                            strPath = objElement.Parent.Program.ConvertPathToITBPath(strRenderText, true);
                                                        }
                                                        if (File.Exists(strPath))
                                                        {
                                                            // Load or draw failures are swallowed. Such a field
                                                            // shows no picture but still gets the outline below.
                                                            // The generic picture appears only when no file is
                                                            // found at either path.
                                                            try
                                                            {
                                                                using (Image pic = new Bitmap(strPath))
                                                                {
                                                                    // The whole source bitmap is stretched into
                                                                    // rFldRect; its aspect ratio is not kept.
                                                                    Rectangle rSrc = new Rectangle(0, 0, pic.Width, pic.Height);
                                                                    graf.DrawImage(pic, rFldRect, rSrc, GraphicsUnit.Pixel);
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // display generic picture if path is invalid
                                                            Rectangle rSrc = new Rectangle(0, 0, Properties.Resources.generic_picture.Width, Properties.Resources.generic_picture.Height);
                                                            graf.DrawImage(Properties.Resources.generic_picture, rFldRect, rSrc, GraphicsUnit.Pixel);
                                                        }
                                                        // Image fields always get a one-pixel outline in the
                                                        // field's foreground colour, drawn over the picture
                                                        // or over the generic picture.
                                                        using (Pen pen = new Pen(clr, 1f))
                                                        {
                                                            graf.DrawRectangle(pen, rFldRect);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Font name and scaled font height come from the
                                                        // field layout. In the slots where the text box
                                                        // renderer passes font width, underline and
                                                        // strikeout, this call passes 0, false and false.
                                                        using (TextRenderPC textRender = new TextRenderPC(objFieldLayout.FontName.DesignValue,
                                                                                                            _ScaleFactor.ScaleY(objFieldLayout.FontHeight.DesignValue),
                                                                                                            0,
                                                                                                            objFieldLayout.FontBold.DesignValue,
                                                                                                            objFieldLayout.FontItalic.DesignValue,
                                                                                                            false,
                                                                                                            false))
                                                        {
                                                            int nActualX = rFldRect.Left;
                                                            int nActualY = rFldRect.Top;
                                                            Size szTextSize = new Size();
                                                            List<TextRenderPC.TextLine> text = new List<TextRenderPC.TextLine>();
                                                            // SplitText fills text with the lines to draw and
                                                            // szTextSize with the size of the whole text block.
                                                            // The alignment offsets below use that size.
                                                            textRender.SplitText(graf, rFldRect.Width, rFldRect.Height, strRenderText, out szTextSize, out text);
                                                            // Alignment moves the whole text block inside
                                                            // rFldRect; UpperLeft, and any value not listed,
                                                            // keeps the top-left. For example, field width 100
                                                            // and block width 60 shift UpperCenter text right by
                                                            // 20. A block larger than the field gives a negative
                                                            // shift, and the clip trims the overflow.
                                                            if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.UpperCenter)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width) / 2;
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.UpperRight)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width);
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.MiddleLeft)
                                                            {
                                                                nActualY += (rFldRect.Height - szTextSize.Height) / 2;
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.Center)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width) / 2;
                                                                nActualY += (rFldRect.Height - szTextSize.Height) / 2;
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.MiddleRight)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width);
                                                                nActualY += (rFldRect.Height - szTextSize.Height) / 2;
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.LowerLeft)
                                                            {
                                                                nActualY += (rFldRect.Height - szTextSize.Height);
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.LowerCenter)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width) / 2;
                                                                nActualY += (rFldRect.Height - szTextSize.Height);
                                                            }
                                                            else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.LowerRight)
                                                            {
                                                                nActualX += (rFldRect.Width - szTextSize.Width);
                                                                nActualY += (rFldRect.Height - szTextSize.Height);
                                                            }
                                                            int nOffY = 0, nOffX = 0;
                                                            foreach (TextRenderPC.TextLine objLine in text)
                                                            {
                                                                if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.UpperLeft ||
                                                                    objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.MiddleLeft ||
                                                                    objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.LowerLeft)
                                                                {
                                                                    nOffX = 0;
                                                                }
                                                                else if (objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.UpperRight ||
                                                                        objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.MiddleRight ||
                                                                        objFieldLayout.TextAlignment.DesignValue == ITElement.ElementAlignment.LowerRight)
                                                                {
                                                                    nOffX = szTextSize.Width - objLine.TextSize.Width;
                                                                }
                                                                else
                                                                {
                                                                    nOffX = (szTextSize.Width - objLine.TextSize.Width) / 2;
                                                                }
                                                                // Text is clipped to the visible part of the field,
                                                                // so a long line cannot spill into neighbouring
                                                                // fields or rows.
                                                                textRender.DrawText(graf, objLine.Text, nActualX + nOffX, nActualY + nOffY, clr, rFldRectClipped);
                                                                nOffY += objLine.TextSize.Height;
                                                            }
                                                        }
                                                    }
                                                    // Restores the element-level clip saved before this
                                                    // field.
                                                    graf.Clip = rFldClip;
                                                    // draw a dotted border around the selected field (helps for focus on editor)
                                                    if (objElement.SelectedField == objField)
                                                    {
                                                        // The dotted outline uses the text colour, so it is
                                                        // black under OSDefaultStyle, and it follows the
                                                        // clipped field box.
                                                        using (Pen pen = new Pen(clr, 1f))
                                                        {
                                                            pen.DashStyle = DashStyle.Dot;
                                                            graf.DrawRectangle(pen, rFldRectClipped);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // yRow advances by the full scaled row height even when the
                                    // row was clipped, so every row keeps the same spacing.
                                    yRow += _ScaleFactor.ScaleY(objSubLayout.RowHeight.DesignValue);
                                    // draw the row separator for the row above this line (so it will not overlap the next area)
                                    if (nRowSep > 0)
                                    {
                                        Color clrRowSep = objSubLayout.RowSeparatorColor.DesignValue;
                                        if (objElement.OSDefaultStyle.DesignValue)
                                        {
                                            clrRowSep = Color.Black;
                                        }
                                        using (Pen pen = new Pen(clrRowSep, nRowSep))
                                        {
                                            // The separator is centred on yRow - nRowSep / 2. With
                                            // nRowSep 4, the line sits at yRow - 2 and the centred
                                            // pen covers roughly yRow - 4 to yRow, inside the row
                                            // just drawn.
                                            graf.DrawLine(pen, xPos, yRow - nRowSep / 2, xPos + width, yRow - nRowSep / 2);
                                        }
                                    }
                                }
                                // The design width is tested first. The scaled width is tested
                                // again, so a width that scales to 0 draws nothing.
                                if (objElement.BorderWidth.DesignValue > 0)
                                {
                                    int nBorderWidth = _ScaleFactor.ScaleX(objElement.BorderWidth.DesignValue);
                                    if (nBorderWidth > 0)
                                    {
                                        using (Pen pen = new Pen(objElement.BorderColor.DesignValue, nBorderWidth))
                                        {
                                            // The pen is centred on the edges of rectPic, so the
                                            // part that falls outside rect is cut off by the
                                            // element clip.
                                            graf.DrawRectangle(pen, rectPic);
                                        }
                                    }
                                }
                            }
                            }
                            finally
                            {
                                // Runs on every path through the inner try, so the caller gets its
                                // clip and smoothing mode back.
                                graf.Clip = r;
                                graf.SmoothingMode = sm;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends this element's drawing partway through and is only logged, so
                // the rest of the layout can still be painted.
                ErrorLogging.LogException(ex);
            }
        }
    }
}
