/*
 * Draws design-time previews of a static shape element and a static text element onto a Graphics,
 * for one named layout of that element. Each renderer looks up the element's layout by name and
 * sets _ScaleFactor from szScale before any ScaleX/ScaleY call. It then turns the layout's design
 * values into pixel coordinates offset by the client rectangle, clips drawing to the element's box
 * intersected with the client area, draws, and puts the clip and smoothing mode back. A wrong
 * element type or a missing layout draws nothing, and any exception is logged instead of being
 * passed to the caller.
 */
namespace ValsaRio
{
  /// <summary>
  /// Renders ITStaticShape elements as rectangles, rounded rectangles, ovals or lines, each with an
  /// optional fill, border and drop shadow.
  /// </summary>
  internal class LayoutRendererStaticShape : EvneNex.Elements.ElementRendererBase
  {
    /// <summary>
    /// Builds three GraphicsPaths (fill, border, shadow) for the shape type, then paints them in
    /// the order shadow, fill, border, so the fill covers the inner half of the shadow pen and the
    /// border sits on top of the fill.
    /// </summary>
    internal override void DrawElement(System.Drawing.Graphics graf, EvneNex.Elements.ITElement element, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
    {
      try
      {
        EvneNex.Elements.ITStaticShape pElement = element as EvneNex.Elements.ITStaticShape;
        // Any other element type falls through and nothing is drawn.
        if (pElement != null)
        {
          EvneNex.Elements.ITElementLayout pLayout = element.listElementLayouts.GetLayoutByName(strLayoutName) as EvneNex.Elements.ITElementLayout;
          if (pLayout != null)
          {
            // The smoothing mode is changed below (and switched off for square rectangles), so it
            // is saved here and restored after drawing.
            System.Drawing.Drawing2D.SmoothingMode saveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            _ScaleFactor.SetScaleFactor(szScale);
            int x = _ScaleFactor.ScaleX(pLayout.Left.DesignValue) + ClientDimensions.Left;
            int y = _ScaleFactor.ScaleY(pLayout.Top.DesignValue) + ClientDimensions.Top;
            // One pixel is taken off so that a rectangle outline drawn from x to x+w covers
            // exactly the scaled width: a scaled width of 100 gives w = 99, and the outline spans
            // pixels x through x+99.
            int w = _ScaleFactor.ScaleX(pLayout.Width.DesignValue) - 1;
            int h = _ScaleFactor.ScaleY(pLayout.Height.DesignValue) - 1;
            int nBorderWidth = _ScaleFactor.ScaleX(pElement.BorderWidth.DesignValue);
            // A pen is centred on its path, so half the border width falls outside the shape; a
            // border of 5 pixels reaches 5 / 2 = 2 pixels outward.
            int nBorderOffset = nBorderWidth / 2;
            int nDropShadowDistance = _ScaleFactor.ScaleX(pElement.DropShadowDistance.DesignValue);
            // The shadow pen is as wide as the shadow distance and is centred on a path shifted by
            // half that distance, rounded up, so the stroke lies just outside the shape edge; a
            // distance of 4 gives an offset of 2, and the stroke covers 0 to 4 pixels beyond the
            // edge.
            int nDropShadowOffset = (nDropShadowDistance + 1) / 2;
            System.Drawing.Rectangle rectItem = new System.Drawing.Rectangle(x, y, w, h);
            System.Drawing.Region saveRegion = graf.Clip;
            // The clip box grows by half the border on the left and top, and by the whole border
            // plus the shadow distance in size: with x = 10, w = 99, border 4 and shadow 6 it
            // starts at 8 and is 110 wide.
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(x - nBorderOffset, y - nBorderOffset, w + 1 + nBorderWidth + nDropShadowDistance, h + 1 + nBorderWidth + nDropShadowDistance);
            // Limiting the clip to the client area stops a shape from painting outside it; a shape
            // lying fully outside gives an empty box and nothing is drawn.
            bounds.Intersect(ClientDimensions);
            if (!bounds.IsEmpty)
            {
              graf.Clip = new System.Drawing.Region(bounds);
              System.Drawing.Drawing2D.GraphicsPath pathFillPath = new System.Drawing.Drawing2D.GraphicsPath();
              System.Drawing.Drawing2D.GraphicsPath pathBorder = new System.Drawing.Drawing2D.GraphicsPath();
              System.Drawing.Drawing2D.GraphicsPath pathShadow = new System.Drawing.Drawing2D.GraphicsPath();
              // A shape type not listed here leaves all three paths empty, so only an empty path
              // reaches the drawing calls below.
              switch (pElement.ShapeType.DesignValue)
              {
                case EvneNex.Elements.ITStaticShape.ShapeTypes.SquareRectangle:
                  // The fill rectangle is one pixel larger than rectItem so it covers the whole
                  // scaled area. Antialiasing is switched off so the axis-aligned edges stay
                  // sharp.
                  pathFillPath.AddRectangle(new System.Drawing.Rectangle(rectItem.Left, rectItem.Top, rectItem.Width + 1, rectItem.Height + 1));
                  graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                  // The square shadow covers only the right and bottom edges, as one open figure
                  // whose two lines meet at the lower right corner.
                  if (pElement.DropShadowDistance.DesignValue > 0)
                  {
                    pathShadow.StartFigure();
                    pathShadow.AddLine(rectItem.Right + nDropShadowOffset, rectItem.Top + nDropShadowOffset, rectItem.Right + nDropShadowOffset, rectItem.Bottom + nDropShadowOffset);
                    pathShadow.AddLine(rectItem.Right + nDropShadowOffset, rectItem.Bottom + nDropShadowOffset, rectItem.Left + nDropShadowOffset, rectItem.Bottom + nDropShadowOffset);
                  }
                  // With all four sides on, the border is one closed rectangle; otherwise each
                  // enabled side is added on its own, going clockwise.
                  if (pElement.BorderTop.DesignValue && pElement.BorderLeft.DesignValue && pElement.BorderBottom.DesignValue && pElement.BorderRight.DesignValue)
                  {
                    pathBorder.AddRectangle(rectItem);
                  }
                  else
                  {
                    if (pElement.BorderTop.DesignValue)
                      pathBorder.AddLine(rectItem.Left, rectItem.Top, rectItem.Right, rectItem.Top);
                    if (pElement.BorderRight.DesignValue)
                    {
                      // AddLine joins a new segment to the last point of the current figure. When
                      // the edge before this one is missing, a new figure is started so the gap is
                      // not bridged by a connecting line. The PointCount check avoids starting a
                      // figure on an empty path.
                      if (!pElement.BorderTop.DesignValue)
                      {
                        if (pathBorder.PointCount > 0)
                          pathBorder.StartFigure();
                      }
                      pathBorder.AddLine(rectItem.Right, rectItem.Top, rectItem.Right, rectItem.Bottom);
                    }
                    if (pElement.BorderBottom.DesignValue)
                    {
                      if (!pElement.BorderRight.DesignValue)
                      {
                        if (pathBorder.PointCount > 0)
                          pathBorder.StartFigure();
                      }
                      pathBorder.AddLine(rectItem.Right, rectItem.Bottom, rectItem.Left, rectItem.Bottom);
                    }
                    if (pElement.BorderLeft.DesignValue)
                    {
                      if (!pElement.BorderBottom.DesignValue)
                      {
                        if (pathBorder.PointCount > 0)
                          pathBorder.StartFigure();
                      }
                      pathBorder.AddLine(rectItem.Left, rectItem.Bottom, rectItem.Left, rectItem.Top);
                    }
                    // When the left side is on, adding the top edge again here continues the same
                    // figure through the top-left corner, so that corner is drawn as a joined
                    // stroke and not as two separate line ends.
                    if (pElement.BorderTop.DesignValue)
                    {
                      if (!pElement.BorderLeft.DesignValue)
                      {
                        if (pathBorder.PointCount > 0)
                          pathBorder.StartFigure();
                      }
                      pathBorder.AddLine(rectItem.Left, rectItem.Top, rectItem.Right, rectItem.Top);
                    }
                  }
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.RoundedRectangle:
                  // The radius is clamped to half the height and half the width so that opposite
                  // corner arcs cannot overlap; a radius of 20 on a box with w = 30 becomes 15.
                  // The minimum of 1 keeps the arc rectangles non-empty.
                  int nRoundedRectCornerRadius = _ScaleFactor.ScaleX(pElement.CornerRadius.DesignValue);
                  if (nRoundedRectCornerRadius > h / 2) nRoundedRectCornerRadius = h / 2;
                  if (nRoundedRectCornerRadius > w / 2) nRoundedRectCornerRadius = w / 2;
                  if (nRoundedRectCornerRadius < 1) nRoundedRectCornerRadius = 1;
                  // Corner box for the top-right arc, which sweeps from 270 degrees (top) through
                  // 90 degrees to the right side. The fill path is then built as right side,
                  // bottom-right arc, bottom, bottom-left arc, left side, top-left arc and top,
                  // with each segment joined to the one before it.
                  System.Drawing.Rectangle rectCorner = new System.Drawing.Rectangle(x + w - nRoundedRectCornerRadius * 2, y, nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2);
                  pathFillPath.AddArc(rectCorner, 270, 90);
                  // A corner arc joins the border only when both sides meeting at that corner are
                  // enabled.
                  if (pElement.BorderTop.DesignValue && pElement.BorderRight.DesignValue)
                    pathBorder.AddArc(rectCorner, 270, 90);
                  int x1 = x + w;
                  int y1 = y + nRoundedRectCornerRadius;
                  int x2 = x + w;
                  int y2 = y + h - nRoundedRectCornerRadius;
                  pathFillPath.AddLine(x1, y1, x2, y2);
                  if (pElement.BorderRight.DesignValue)
                    pathBorder.AddLine(x1, y1, x2, y2);
                  // The rounded shadow is made of the right side, the bottom-right arc and the
                  // bottom side, each shifted down and right by the shadow offset.
                  pathShadow.AddLine(x1 + nDropShadowOffset, y1 + nDropShadowOffset, x2 + nDropShadowOffset, y2 + nDropShadowOffset);

                  rectCorner = new System.Drawing.Rectangle(x + w - nRoundedRectCornerRadius * 2, y + h - nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2);
                  pathFillPath.AddArc(rectCorner, 0, 90);
                  if (pElement.BorderBottom.DesignValue && pElement.BorderRight.DesignValue)
                    pathBorder.AddArc(rectCorner, 0, 90);
                  // The shadow's arc box is enlarged by the offset instead of being moved, so the
                  // arc bulges outward past the shape's corner.
                  rectCorner = new System.Drawing.Rectangle(x + w - nRoundedRectCornerRadius * 2, y + h - nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2 + nDropShadowOffset, nRoundedRectCornerRadius * 2 + nDropShadowOffset);
                  pathShadow.AddArc(rectCorner, 0, 90);
                  x1 = x + nRoundedRectCornerRadius;
                  y1 = y + h;
                  x2 = x + w - nRoundedRectCornerRadius;
                  y2 = y + h;
                  pathFillPath.AddLine(x1, y1, x2, y2);
                  if (pElement.BorderBottom.DesignValue)
                    pathBorder.AddLine(x1, y1, x2, y2);
                  pathShadow.AddLine(x1 + nDropShadowOffset, y1 + nDropShadowOffset, x2 + nDropShadowOffset, y2 + nDropShadowOffset);

                  rectCorner = new System.Drawing.Rectangle(x, y + h - nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2);
                  pathFillPath.AddArc(rectCorner, 90, 90);
                  if (pElement.BorderBottom.DesignValue && pElement.BorderLeft.DesignValue)
                    pathBorder.AddArc(rectCorner, 90, 90);
                  x1 = x;
                  y1 = y + nRoundedRectCornerRadius;
                  x2 = x;
                  y2 = y + h - nRoundedRectCornerRadius;
                  pathFillPath.AddLine(x1, y1, x2, y2);
                  if (pElement.BorderLeft.DesignValue)
                  {
                    if (!pElement.BorderBottom.DesignValue)
                    {
                      if (pathBorder.PointCount > 0)
                        pathBorder.StartFigure();
                    }
                    pathBorder.AddLine(x1, y1, x2, y2);
                  }

                  rectCorner = new System.Drawing.Rectangle(x, y, nRoundedRectCornerRadius * 2, nRoundedRectCornerRadius * 2);
                  pathFillPath.AddArc(rectCorner, 180, 90);
                  if (pElement.BorderTop.DesignValue && pElement.BorderLeft.DesignValue)
                    pathBorder.AddArc(rectCorner, 180, 90);
                  x1 = x + nRoundedRectCornerRadius;
                  y1 = y;
                  x2 = x + w - nRoundedRectCornerRadius;
                  y2 = y;
                  pathFillPath.AddLine(x1, y1, x2, y2);
                  if (pElement.BorderTop.DesignValue)
                  {
                    if (!pElement.BorderLeft.DesignValue)
                    {
                      if (pathBorder.PointCount > 0)
                        pathBorder.StartFigure();
                    }
                    pathBorder.AddLine(x1, y1, x2, y2);
                  }
                  // Closing the figure joins the top edge back to the first arc, so the fill
                  // encloses the whole rounded rectangle.
                  pathFillPath.CloseFigure();
                  // With every side enabled, the border simply reuses the closed fill path.
                  if (pElement.BorderTop.DesignValue && pElement.BorderLeft.DesignValue && pElement.BorderBottom.DesignValue && pElement.BorderRight.DesignValue)
                    pathBorder = pathFillPath;
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.CircleOval:
                  // The oval uses w and h unchanged, so its fill and border are the same ellipse.
                  // The shadow is that ellipse moved diagonally by the offset.
                  System.Drawing.Rectangle rectOval = new System.Drawing.Rectangle(x, y, w, h);
                  pathFillPath.AddEllipse(rectOval);
                  pathBorder = pathFillPath;
                  rectOval = new System.Drawing.Rectangle(x + nDropShadowOffset, y + nDropShadowOffset, w, h);
                  pathShadow.AddEllipse(rectOval);
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.LineUpRight:
                  // The line shapes have no area, so they show only through the border pen; with a
                  // BorderWidth of 0 they are not visible.
                  pathFillPath.AddLine(x, y + h, x + w, y);
                  pathBorder = pathFillPath;
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.LineDownRight:
                  pathFillPath.AddLine(x, y, x + w, y + h);
                  pathBorder = pathFillPath;
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.LineUp:
                  // Integer division puts the line at the horizontal centre; w = 99 gives x + 49.
                  pathFillPath.AddLine(x + w / 2, y, x + w / 2, y + h);
                  pathBorder = pathFillPath;
                  break;
                case EvneNex.Elements.ITStaticShape.ShapeTypes.LineRight:
                  pathFillPath.AddLine(x, y + h / 2, x + w, y + h / 2);
                  pathBorder = pathFillPath;
                  break;
              }

              // The shadow pen width is the scaled distance, matching nDropShadowDistance used for
              // the clip box above.
              if (pElement.DropShadowDistance.DesignValue > 0)
              {
                using (System.Drawing.Pen penShadow = new System.Drawing.Pen(pElement.DropShadowColor.DesignValue, _ScaleFactor.ScaleX(pElement.DropShadowDistance.DesignValue)))
                {
                  graf.DrawPath(penShadow, pathShadow);
                }
              }

              // The fill path's bounds are grown by 1 on each side, so even a vertical line, whose
              // box has zero width, gets a non-empty gradient rectangle. The size check below
              // still guards against an empty rectangle, which LinearGradientBrush does not
              // accept.
              System.Drawing.RectangleF borderBounds = pathFillPath.GetBounds();
              borderBounds.Inflate(1, 1);
              // A colour mode not listed here leaves the shape unfilled.
              switch (pElement.ColorMode.DesignValue)
              {
                case EvneNex.Elements.ITStaticShape.ColorModes.Opaque:
                  using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(pElement.BackgroundColor.DesignValue))
                  {
                    graf.FillPath(brush, pathFillPath);
                  }
                  break;
                case EvneNex.Elements.ITStaticShape.ColorModes.GradientTopBottom:
                  if (borderBounds.Width > 0 && borderBounds.Height > 0)
                  {
                    // An angle of 90 runs the gradient from top to bottom. The two constructor
                    // colours are replaced by the blend below, which goes from BackgroundColor at
                    // the top to ForegroundColor at the bottom.
                    using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(borderBounds, pElement.BackgroundColor.DesignValue, pElement.BackgroundColor.DesignValue, 90, false))
                    {
                      System.Drawing.Drawing2D.ColorBlend cblnd = new System.Drawing.Drawing2D.ColorBlend();
                      cblnd.Positions = new float[] { 0f, 1f };
                      cblnd.Colors = new System.Drawing.Color[] { pElement.BackgroundColor.DesignValue, pElement.ForegroundColor.DesignValue };
                      brush.InterpolationColors = cblnd;
                      graf.FillPath(brush, pathFillPath);
                    }
                  }
                  break;
                case EvneNex.Elements.ITStaticShape.ColorModes.GradientLeftRight:
                  if (borderBounds.Width > 0 && borderBounds.Height > 0)
                  {
                    // An angle of 0 runs the same two-colour blend from left to right.
                    using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(borderBounds, pElement.BackgroundColor.DesignValue, pElement.BackgroundColor.DesignValue, 0, false))
                    {
                      System.Drawing.Drawing2D.ColorBlend cblnd = new System.Drawing.Drawing2D.ColorBlend();
                      cblnd.Positions = new float[] { 0f, 1f };
                      cblnd.Colors = new System.Drawing.Color[] { pElement.BackgroundColor.DesignValue, pElement.ForegroundColor.DesignValue };
                      brush.InterpolationColors = cblnd;
                      graf.FillPath(brush, pathFillPath);
                    }
                  }
                  break;
              }

              // A BorderWidth of 0 draws no border at all.
              if (pElement.BorderWidth.DesignValue > 0)
              {
                using (System.Drawing.Pen penBorder = new System.Drawing.Pen(pElement.BorderColor.DesignValue, _ScaleFactor.ScaleX(pElement.BorderWidth.DesignValue)))
                {
                  graf.DrawPath(penBorder, pathBorder);
                }
              }
              
              // The clip is restored only inside the non-empty branch, because it is changed only
              // there.
              graf.Clip = saveRegion;
            }
            graf.SmoothingMode = saveSmoothingMode;
          }
        }
      }
      catch (System.Exception ex)
      {
        // Errors are logged and the call returns, so the rest of the surface can still be drawn.
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
  }

  /// <summary>
  /// Renders ITStaticText elements: an optional background, then wrapped, aligned, localized text
  /// with an optional shadow.
  /// </summary>
  internal class LayoutRendererStaticText : EvneNex.Elements.ElementRendererBase
  {
    /// <summary>
    /// The text is split into lines that fit the element width. The whole block is positioned by
    /// TextAlignment, and each line is then shifted within the block by the same alignment.
    /// </summary>
    internal override void DrawElement(System.Drawing.Graphics graf, EvneNex.Elements.ITElement element, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
    {
      try
      {
        EvneNex.Elements.ITStaticText pElement = element as EvneNex.Elements.ITStaticText;
        if (pElement != null)
        {
          EvneNex.Elements.ITElementLayout pLayout = element.listElementLayouts.GetLayoutByName(strLayoutName) as EvneNex.Elements.ITElementLayout;
          if (pLayout != null)
          {
            System.Drawing.Drawing2D.SmoothingMode saveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            _ScaleFactor.SetScaleFactor(szScale);

            int x = _ScaleFactor.ScaleX(pLayout.Left.DesignValue) + ClientDimensions.Left;
            int y = _ScaleFactor.ScaleY(pLayout.Top.DesignValue) + ClientDimensions.Top;
            int w = _ScaleFactor.ScaleX(pLayout.Width.DesignValue) - 1;
            int h = _ScaleFactor.ScaleY(pLayout.Height.DesignValue) - 1;
            System.Drawing.Rectangle rectTextClient = new System.Drawing.Rectangle(x, y, w, h);
            System.Drawing.Region saveRegion = graf.Clip;
            // The finally block restores the clip and smoothing mode even when drawing throws. The
            // outer catch then logs the error.
            try
            {
            // The clip box is the full scaled area (w + 1 by h + 1) cut to the client area. It is
            // also passed to DrawText as the drawing bounds.
            System.Drawing.Rectangle boundsBack = new System.Drawing.Rectangle(x, y, w + 1, h + 1);
            boundsBack.Intersect(ClientDimensions);
            if (!boundsBack.IsEmpty)
            {
              graf.Clip = new System.Drawing.Region(boundsBack);

              // A transparent element skips the background fill, so whatever lies underneath shows
              // through.
              if (!pElement.Transparent.DesignValue)
              {
                using (System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(pElement.BackgroundColor.DesignValue))
                {
                  graf.FillRectangle(backBrush, rectTextClient);
                }
              }

              // The font height is scaled vertically and the font width horizontally, so the text
              // stretches with an uneven scale.
              using (VeldeZo.TextRenderPC ivrFont = new VeldeZo.TextRenderPC(pLayout.FontName.DesignValue, _ScaleFactor.ScaleY(pLayout.FontHeight.DesignValue), _ScaleFactor.ScaleX(pLayout.FontWidth.DesignValue), pLayout.FontBold.DesignValue, pLayout.FontItalic.DesignValue, pLayout.FontUnderline.DesignValue, pLayout.FontStrikeout.DesignValue))
              {
                int x1 = 0;
                int y1 = 0;
                // The text is looked up in the program's string table for the current language. An
                // empty or all-whitespace entry is replaced by the element name in brackets, so
                // the element stays visible.
                string strText = pElement.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, pElement.BuildTextPropertyName(""));
                if (strText.Trim().Length == 0)
                  strText = "[" + pElement.ElementName.DesignValue + "]";
                System.Drawing.Size sizeText;
                System.Collections.Generic.List<VeldeZo.TextRenderPC.TextLine> listLines = new System.Collections.Generic.List<VeldeZo.TextRenderPC.TextLine>();
                // SplitText wraps the text to width w and returns the size of the whole block plus
                // one entry per line with its own measured size.
                ivrFont.SplitText(graf, w, rectTextClient.Height, strText, out sizeText, out listLines);

                // Places the top-left corner of the block: with w = 99 and a block 40 wide,
                // centring gives x1 = x + 29. A block larger than the box gives a negative offset,
                // and the clip cuts off the overflow.
                switch (pElement.TextAlignment.DesignValue)
                {
                  case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                    x1 = x;
                    y1 = y;
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                    x1 = x + (w - sizeText.Width) / 2;
                    y1 = y;
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                    x1 = x + (w - sizeText.Width);
                    y1 = y;
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                    x1 = x;
                    y1 = y + (h - sizeText.Height) / 2;
                    break;
                  // Any alignment value not listed is treated as Center.
                  default:
                  case EvneNex.Elements.ITElement.ElementAlignment.Center:
                    x1 = x + (w - sizeText.Width) / 2;
                    y1 = y + (h - sizeText.Height) / 2;
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                    x1 = x + (w - sizeText.Width);
                    y1 = y + (h - sizeText.Height) / 2;
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                    x1 = x;
                    y1 = y + (h - sizeText.Height);
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                    x1 = x + (w - sizeText.Width) / 2;
                    y1 = y + (h - sizeText.Height);
                    break;
                  case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                    x1 = x + (w - sizeText.Width);
                    y1 = y + (h - sizeText.Height);
                    break;
                }

                int nTxtOffsetY = 0;
                int nTxtOffsetX = 0;
                foreach (VeldeZo.TextRenderPC.TextLine text in listLines)
                {
                  switch (pElement.TextAlignment.DesignValue)
                  {
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                      nTxtOffsetX = 0;
                      break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                    default:
                    case EvneNex.Elements.ITElement.ElementAlignment.Center:
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                      nTxtOffsetX = (sizeText.Width - text.TextSize.Width) / 2;
                      break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                      nTxtOffsetX = sizeText.Width - text.TextSize.Width;
                      break;
                  }
                    // The shadow is drawn first, so the foreground text covers it. The same
                    // ShadowOffset value is scaled separately for x and y.
                    if (pElement.UseShadow.DesignValue)
                    {
                      ivrFont.DrawText(graf, text.Text, x1 + nTxtOffsetX + _ScaleFactor.ScaleX(pElement.ShadowOffset.DesignValue), y1 + nTxtOffsetY + _ScaleFactor.ScaleY(pElement.ShadowOffset.DesignValue), pElement.ShadowColor.DesignValue, boundsBack);
                    }
                    ivrFont.DrawText(graf, text.Text, x1 + nTxtOffsetX, y1 + nTxtOffsetY, pElement.ForegroundColor.DesignValue, boundsBack);
                    // Lines are stacked by their own measured heights, not by a fixed line
                    // spacing.
                    nTxtOffsetY += text.TextSize.Height;
                }
              }
            }
            }
            finally
            {
              graf.Clip = saveRegion;
              graf.SmoothingMode = saveSmoothingMode;
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        // Errors are logged and swallowed, as in the shape renderer.
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
  }
}
