/*
 * Draws a designer preview of an input grid view for one named layout. It fills the element's
 * area, tiles it with as many cells as fit whole, and paints each field of the grid inside every
 * cell. DrawElement draws nothing unless the element is an ITInputGridview and both its element
 * layout and its cell layout exist under the given layout name. Every position and size is a
 * design value passed through the shared _ScaleFactor, which is set from szScale before any
 * scaling. The Graphics clip and smoothing mode change while drawing and are put back in a finally
 * block, and any exception is logged rather than passed to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using ValsaRio.Properties;

namespace ValsaRio
{
    /// <summary>
    /// Renderer for input grid view elements; its one member overrides DrawElement from
    /// ElementRendererBase.
    /// </summary>
    class LayoutRendererInputGridview : ElementRendererBase
    {
        /// <summary>
        /// Works in layers: grid background, then for each cell its image or gradient, its fields,
        /// and its border, and last the grid's outer border. Each layer narrows the clip and
        /// restores it afterwards, so later cells and layers start from the clip that was saved
        /// before them.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // Errors are caught and logged, so a failure while drawing this element does not reach
            // the code that draws the rest of the design surface.
            try
            {
                ITInputGridview gv = element as ITInputGridview;
                if (gv != null)
                {
                    // Both lookups use the same strLayoutName, so the grid needs an element layout
                    // and a cell layout with that name before anything is drawn.
                    ITElementLayout layout = gv.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        ITInputGridviewCellLayout cellLayout = gv.listCellLayouts.GetLayoutByName(strLayoutName) as ITInputGridviewCellLayout;
                        if (cellLayout != null)
                        {
                            // The caller's smoothing mode is saved here and restored in the
                            // finally block.
                            SmoothingMode sm = graf.SmoothingMode;
                            graf.SmoothingMode = SmoothingMode.AntiAlias;

                            // _ScaleFactor belongs to the base class and is reset on each call, so
                            // this must run before the first ScaleX or ScaleY below.
                            _ScaleFactor.SetScaleFactor(szScale);

                            // x2 and y2 are the scaled width and height minus one. This makes
                            // DrawRectangle on rect cover exactly the scaled pixels: a width of
                            // 100 at scale 1 gives x2 = 99, and the outline runs from x1 to x1 +
                            // 99.
                            int x1 = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                            int y1 = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                            int x2 = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                            int y2 = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;
                            Rectangle rect = new Rectangle(x1, y1, x2, y2);

                            // The caller's clip is restored both after the cell pass and again in
                            // the finally block.
                            Region clipRegion = graf.Clip;
                            try
                            {
                            // Adding back the 1 gives the full scaled size. Intersecting with
                            // ClientDimensions keeps the cells inside the client area. When the
                            // result is empty, the background and cells are skipped, but the outer
                            // border below is still drawn.
                            Rectangle gvClip = new Rectangle(x1, y1, x2 + 1, y2 + 1);
                            gvClip.Intersect(ClientDimensions);
                            if (!gvClip.IsEmpty)
                            {
                                graf.Clip = new Region(gvClip);

                                Color gvBackColor = gv.BackgroundColor.DesignValue;
                                // The OS default style ignores the designed background colour and
                                // uses white.
                                if (gv.OSDefaultStyle.DesignValue)
                                {
                                    gvBackColor = Color.White;
                                }

                                using (Brush brush = new SolidBrush(gvBackColor))
                                {
                                    graf.FillRectangle(brush, rect);
                                }

                                // The cell background image is loaded once and shared by every
                                // cell. It is disposed after the cell loop.
                                Bitmap bm = null;
                                // An empty or whitespace-only path means there is no image, and
                                // the cells are filled with the gradient instead.
                                if (cellLayout.BackgroundImage.DesignValue.Trim().Length > 0)
                                {
                                    try
                                    {
                                        // The path is converted with false first. If no file
                                        // exists at the result, it is converted again with true.
                                        string bmPath = gv.Parent.Program.ConvertPathToITBPath(cellLayout.BackgroundImage.DesignValue, false);
                                        if (!File.Exists(bmPath))
                                        {
                                            bmPath = gv.Parent.Program.ConvertPathToITBPath(cellLayout.BackgroundImage.DesignValue, true);
                                        }

                                        // If the file is missing or the Bitmap cannot be created,
                                        // bm stays null and the cells fall back to the gradient
                                        // fill.
                                        if (File.Exists(bmPath))
                                        {
                                            bm = new Bitmap(bmPath);
                                        }
                                    }
                                    catch
                                    { }
                                }

                                // These scaled sizes place and size each cell. The clamped limits
                                // below are used only to count how many cells fit.
                                int cellHeight = _ScaleFactor.ScaleY(cellLayout.CellHeight.DesignValue);
                                int cellWidth = _ScaleFactor.ScaleY(cellLayout.CellWidth.DesignValue);
                                int borderWidth = _ScaleFactor.ScaleY(cellLayout.CellBorderThickness.DesignValue);
                                // The OS default style replaces the designed cell border thickness
                                // with one scaled design unit.
                                if (gv.OSDefaultStyle.DesignValue)
                                {
                                    borderWidth = _ScaleFactor.ScaleY(1);
                                }

                                // The clamp to at least 1 keeps a cell size that scales to 0 from
                                // making the row or column divisor zero when the spacing is also
                                // 0.
                                int cellHeightLimit = _ScaleFactor.ScaleY(cellLayout.CellHeight.DesignValue);
                                if (cellHeightLimit < 1)
                                {
                                    cellHeightLimit = 1;
                                }

                                int cellWidthLimit = _ScaleFactor.ScaleX(cellLayout.CellWidth.DesignValue);
                                if (cellWidthLimit < 1)
                                {
                                    cellWidthLimit = 1;
                                }

                                // Each spacing separates neighbouring cells, and half of it is
                                // left as a margin before the first row or column.
                                int vertSpacing = _ScaleFactor.ScaleX(cellLayout.CellSpacingHorizontal.DesignValue);
                                int horzSpacing = _ScaleFactor.ScaleX(cellLayout.CellSpacingVertical.DesignValue);

                                // Integer division counts only cells that fit whole, and partial
                                // cells at the edges are not drawn. For example, y2 = 99 with a
                                // cell height of 20 and a spacing of 5 gives 99 / 25 = 3 rows. If
                                // either count is 0, the loop runs zero times.
                                int numArrayRows = y2 / (cellHeightLimit + horzSpacing);
                                int numArrayCols = x2 / (cellWidthLimit + vertSpacing);
                                for (int i = 0; i < (numArrayRows * numArrayCols); i++)
                                {
                                    // The index walks the cells row by row. With 3 columns, i = 4
                                    // gives col 1 and row 1.
                                    int col = i % numArrayCols;
                                    int row = i / numArrayCols;

                                    // Example: x1 = 10, vertSpacing = 10, cellWidth = 40 and col =
                                    // 1 give a left edge of 10 + 5 + 50 = 65.
                                    Rectangle cell = new Rectangle(x1 + (vertSpacing / 2) + (col * (cellWidth + vertSpacing)), y1 + (horzSpacing / 2) + (row * (cellHeight + horzSpacing)), cellWidth, cellHeight);
                                    // Cutting the cell to the visible grid area keeps its image,
                                    // fields and border out of the part outside the client area.
                                    cell.Intersect(gvClip);

                                    if ((cell.Width > 0) && (cell.Height > 0))
                                    {
                                        // The grid clip is saved here and restored after the
                                        // border, so the next cell starts from the grid clip.
                                        Region contentClip = graf.Clip;
                                        graf.Clip = new Region(cell);
                                        if (bm != null)
                                        {
                                            // The shared image is stretched to fill the clipped
                                            // cell rectangle.
                                            graf.DrawImage(bm, cell);
                                        }
                                        else
                                        {
                                            Color bgColor = cellLayout.BackgroundColor.DesignValue;
                                            if ((cell.Width > 0) && (cell.Height > 0))
                                            {
                                                // The angle of 90 makes the gradient run from top to
                                                // bottom.
                                                using (LinearGradientBrush linearBrush = new LinearGradientBrush(cell, bgColor, bgColor, 90, false))
                                                {
                                                    // The gradient ranges are percentages. With top 30
                                                    // and bottom 20, the positions become 0, 0.7, 0.8
                                                    // and 1. The top colour blends into the background
                                                    // down to 0.7, the background holds until 0.8, and
                                                    // then it blends into the bottom colour.
                                                    float topGradRange = cellLayout.GradientRangeTop.DesignValue / 100f;
                                                    float botGradRange = cellLayout.GradientRangeBottom.DesignValue / 100f;
                                                    ColorBlend cblend = new ColorBlend();
                                                    cblend.Positions = new float[] { 0.0f, 1 - topGradRange, 1 - botGradRange, 1 };
                                                    cblend.Colors = new Color[] { cellLayout.TopGradientColor.DesignValue, bgColor, bgColor, cellLayout.BottomGradientColor.DesignValue };
                                                    linearBrush.InterpolationColors = cblend;

                                                    graf.FillRectangle(linearBrush, cell);
                                                }
                                            }
                                        }

                                        // Fields are walked from last to first, so where fields
                                        // overlap, the ones earlier in the list are painted on
                                        // top.
                                        for (int fieldIter = gv.listFields.Count - 1; fieldIter >= 0; fieldIter--)
                                        {
                                            ITInputGridviewField field = gv.listFields[fieldIter];
                                            // The field layout is found by the cell layout's own
                                            // LayoutName. Fields without a layout of that name are
                                            // not drawn.
                                            ITInputGridviewFieldLayout fieldLayout = field.listLayouts.GetLayoutByName(cellLayout.LayoutName.DesignValue) as ITInputGridviewFieldLayout;
                                            if (fieldLayout != null)
                                            {
                                                // Field coordinates are offsets from the clipped
                                                // cell's top-left corner, scaled the same way as the
                                                // cell.
                                                Rectangle fieldRect = new Rectangle(cell.Left + _ScaleFactor.ScaleX(fieldLayout.Left.DesignValue), cell.Top + _ScaleFactor.ScaleY(fieldLayout.Top.DesignValue), _ScaleFactor.ScaleX(fieldLayout.Width.DesignValue), _ScaleFactor.ScaleY(fieldLayout.Height.DesignValue));

                                                Rectangle fieldClip = cell;
                                                fieldClip.Intersect(fieldRect);
                                                // A field lying completely outside the cell is
                                                // skipped, including its selection outline.
                                                if (!fieldClip.IsEmpty)
                                                {
                                                    // The cell clip is saved so it can be restored
                                                    // before the selection outline, which is then
                                                    // clipped to the cell rather than to the field.
                                                    Region fieldRegion = graf.Clip;
                                                    graf.Clip = new Region(fieldClip);

                                                    Color fieldForeColor = fieldLayout.ForegroundColor.DesignValue;
                                                    // The OS default style forces black text and a
                                                    // transparent field background. A background with
                                                    // zero alpha is not filled at all.
                                                    if (gv.OSDefaultStyle.DesignValue)
                                                    {
                                                        fieldForeColor = Color.Black;
                                                    }

                                                    Color fieldBackColor = fieldLayout.BackgroundColor.DesignValue;
                                                    if (gv.OSDefaultStyle.DesignValue)
                                                    {
                                                        fieldBackColor = Color.Transparent;
                                                    }

                                                    if (fieldBackColor.A > 0)
                                                    {
                                                        using (Brush brush = new SolidBrush(fieldBackColor))
                                                        {
                                                            graf.FillRectangle(brush, fieldRect);
                                                        }
                                                    }

                                                    string res;
                                                    // The preview shows the field's name when it is
                                                    // bound to a value file field, and its fixed text
                                                    // otherwise.
                                                    if (field.UseValFileField.DesignValue)
                                                    {
                                                        res = field.FieldName.DesignValue;
                                                    }
                                                    else
                                                    {
                                                        res = field.FixedText.DesignValue;
                                                    }

                                                    // For image fields, res is treated as an image path
                                                    // and resolved in the same two steps as the cell
                                                    // background. A missing file shows the generic
                                                    // picture resource instead.
                                                    if (field.FieldImage.DesignValue)
                                                    {
                                                        string bmPath = gv.Parent.Program.ConvertPathToITBPath(res, false);
                                                        if (!File.Exists(bmPath))
                                                        {
                                                            bmPath = gv.Parent.Program.ConvertPathToITBPath(res, true);
                                                        }

                                                        if (File.Exists(bmPath))
                                                        {
                                                            try
                                                            {
                                                                using (Image fieldBitmap = new Bitmap(bmPath))
                                                                {
                                                                    Rectangle fieldBitmapRect = new Rectangle(0, 0, fieldBitmap.Width, fieldBitmap.Height);
                                                                    // The whole source image is scaled into the field
                                                                    // rectangle.
                                                                    graf.DrawImage(fieldBitmap, fieldRect, fieldBitmapRect, GraphicsUnit.Pixel);
                                                                }
                                                            }
                                                            catch // the image could not be read, so nothing is drawn for this field
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Rectangle fieldBitmapRect = new Rectangle(0, 0, Resources.generic_picture.Width, Resources.generic_picture.Height);
                                                            graf.DrawImage(Resources.generic_picture, fieldRect, fieldBitmapRect, GraphicsUnit.Pixel);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The font height is scaled, while the width
                                                        // argument is 0 and the underline and strikeout
                                                        // arguments are false. The listbox renderer fills
                                                        // those arguments from the layout instead.
                                                        using (TextRenderPC textRenderer = new TextRenderPC(fieldLayout.FontName.DesignValue, _ScaleFactor.ScaleY(fieldLayout.FontHeight.DesignValue), 0, fieldLayout.FontBold.DesignValue, fieldLayout.FontItalic.DesignValue, false, false))
                                                        {
                                                            int xPos = fieldRect.Left;
                                                            int yPos = fieldRect.Top;

                                                            Size textSize = new Size();
                                                            var textLines = new System.Collections.Generic.List<TextRenderPC.TextLine>();
                                                            // SplitText breaks res into lines that fit the field
                                                            // rectangle. It returns the size of the whole text
                                                            // block and the size of each line.
                                                            textRenderer.SplitText(graf, fieldRect.Width, fieldRect.Height, res, out textSize, out textLines);

                                                            // This places the whole text block inside the field.
                                                            // UpperLeft, and any alignment not listed, keeps it
                                                            // at the field's top-left corner. Example: for
                                                            // Center, with a field 100 wide and text 60 wide,
                                                            // xPos moves 20 to the right.
                                                            switch (fieldLayout.TextAlignment.DesignValue)
                                                            {
                                                                case ITElement.ElementAlignment.UpperCenter:
                                                                    xPos += (fieldRect.Width - textSize.Width) / 2;
                                                                    break;
                                                                case ITElement.ElementAlignment.UpperRight:
                                                                    xPos += fieldRect.Width - textSize.Width;
                                                                    break;
                                                                case ITElement.ElementAlignment.MiddleLeft:
                                                                    yPos += (fieldRect.Height - textSize.Height) / 2;
                                                                    break;
                                                                case ITElement.ElementAlignment.Center:
                                                                    xPos += (fieldRect.Width - textSize.Width) / 2;
                                                                    yPos += (fieldRect.Height - textSize.Height) / 2;
                                                                    break;
                                                                case ITElement.ElementAlignment.MiddleRight:
                                                                    xPos += fieldRect.Width - textSize.Width;
                                                                    yPos += (fieldRect.Height - textSize.Height) / 2;
                                                                    break;
                                                                case ITElement.ElementAlignment.LowerLeft:
                                                                    yPos += fieldRect.Height - textSize.Height;
                                                                    break;
                                                                case ITElement.ElementAlignment.LowerCenter:
                                                                    xPos += (fieldRect.Width - textSize.Width) / 2;
                                                                    yPos += fieldRect.Height - textSize.Height;
                                                                    break;
                                                                case ITElement.ElementAlignment.LowerRight:
                                                                    xPos += fieldRect.Width - textSize.Width;
                                                                    yPos += fieldRect.Height - textSize.Height;
                                                                    break;
                                                            }

                                                            // heightCounter stacks the lines downward.
                                                            // widthCounter aligns each line within the block.
                                                            int heightCounter = 0, widthCounter = 0;
                                                            foreach (TextRenderPC.TextLine line in textLines)
                                                            {
                                                                switch (fieldLayout.TextAlignment.DesignValue)
                                                                {
                                                                    case ITElement.ElementAlignment.UpperLeft:
                                                                    case ITElement.ElementAlignment.MiddleLeft:
                                                                    case ITElement.ElementAlignment.LowerLeft:
                                                                        widthCounter = 0;
                                                                        break;
                                                                    default:
                                                                        widthCounter = (textSize.Width - line.TextSize.Width) / 2;
                                                                        break;
                                                                    case ITElement.ElementAlignment.UpperRight:
                                                                    case ITElement.ElementAlignment.MiddleRight:
                                                                    case ITElement.ElementAlignment.LowerRight:
                                                                        widthCounter = textSize.Width - line.TextSize.Width;
                                                                        break;
                                                                }
                                                                // Text is clipped to the visible part of the field,
                                                                // so lines that do not fit are cut off.
                                                                textRenderer.DrawText(graf, line.Text, xPos + widthCounter, yPos + heightCounter, fieldForeColor, fieldClip);
                                                                heightCounter += line.TextSize.Height;
                                                            }
                                                        }
                                                    }

                                                    graf.Clip = fieldRegion;

                                                    // Only the grid's selected field gets a dotted
                                                    // one-pixel outline, drawn in its text colour around
                                                    // the visible part of the field.
                                                    if (gv.SelectedField == field)
                                                    {
                                                        using (Pen pen = new Pen(fieldForeColor, 1.0f))
                                                        {
                                                            pen.DashStyle = DashStyle.Dot;
                                                            graf.DrawRectangle(pen, fieldClip);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The border is drawn after the fields so it stays on top
                                        // of them. A thickness that scales to 0 draws no border.
                                        if (borderWidth > 0)
                                        {
                                            Color borderColor = cellLayout.CellBorderColor.DesignValue;
                                            if (gv.OSDefaultStyle.DesignValue)
                                            {
                                                borderColor = Color.Black;
                                            }

                                            using (Pen pen = new Pen(borderColor, borderWidth))
                                            {
                                                // The pen is centred on the rectangle it draws, so
                                                // the rectangle is moved in by half the width. With
                                                // borderWidth 4, the rectangle starts 2 pixels
                                                // inside the cell and is 4 pixels narrower, which
                                                // keeps the stroke inside the cell.
                                                graf.DrawRectangle(pen, cell.Left + borderWidth / 2, cell.Top + borderWidth / 2, cell.Width - borderWidth, cell.Height - borderWidth);
                                            }
                                        }

                                        graf.Clip = contentClip;
                                    }
                                }

                                // Disposed only after the last cell, because every cell draws from
                                // the same bitmap.
                                if (bm != null)
                                {
                                    bm.Dispose();
                                }

                                graf.Clip = clipRegion;
                            }


                            // The outer border is scaled with ScaleX and ignores the OS default
                            // style. It is drawn under the caller's clip, so the outer half of the
                            // pen is not cut off by the grid clip.
                            if (gv.BorderWidth.DesignValue > 0)
                            {
                                int scaleBorderWidth = _ScaleFactor.ScaleX(gv.BorderWidth.DesignValue);
                                if (scaleBorderWidth > 0)
                                {
                                    using (Pen pen = new Pen(gv.BorderColor.DesignValue, scaleBorderWidth))
                                    {
                                        graf.DrawRectangle(pen, rect);
                                    }
                                }
                            }
                            }
                            finally
                            {
                                // This runs even when drawing throws, before the outer catch logs
                                // the exception.
                                graf.Clip = clipRegion;
                                graf.SmoothingMode = sm;
                            }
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
