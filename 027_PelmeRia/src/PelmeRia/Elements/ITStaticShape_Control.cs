using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using InTheHand.Net.Sockets;

using NorsaTec;

using EvneNex;
using EvneNex.Elements;

using PelmeRia.Prompts;
using PelmeRia.Prompter;


namespace PelmeRia.Elements
{
    /// <summary>
    /// Draws one shape element: rectangle, rounded rectangle, oval or one of four lines, with a
    /// solid or gradient fill and a border that can be drawn on only some sides.
    /// </summary>
    internal class ITStaticShape_Control
    {
        #region Member Vaariables

        private ITStaticShape _shape;
        private Control _ParentContainer;
                        
        #endregion

        #region Constructor/Destructor

        public ITStaticShape_Control(ITElement shape, Control ParentContainer)
        {
            // The cast leaves _shape null for any other element type, and DrawElement then does
            // nothing.
            _shape = shape as ITStaticShape;
            _ParentContainer = ParentContainer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Actually produces the shape
        /// </summary>
        /// <param name="PaintObject">Graphics object to draw with</param>
        internal void DrawElement(object PaintObject)
        {
            //Only do something if the object is defined correctly - cast truly
            //succeeds and the graphics object is valid
            if (_shape != null)
            {
                Graphics PaintGraphics = PaintObject as Graphics;
                if (PaintGraphics != null)
                {
                    SmoothingMode OldMode = PaintGraphics.SmoothingMode;
                    PaintGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // As in the image control, width and height are one less than the scaled size
                    // so Right and Bottom are the last pixel inside the element.
                    int ElementLeft = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Left.RunningValue);
                    int ElementTop = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Top.RunningValue);
                    int ElementWidth = _shape.CurrentScaleFactor.ScaleX(_shape.CurrentLayout.Width.RunningValue) - 1;
                    int ElementHeight = _shape.CurrentScaleFactor.ScaleY(_shape.CurrentLayout.Height.RunningValue) - 1;

                    //Find the size of the border for invalidation and clipping detection
                    int BorderSize = _shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue);
                    //Allow for borders that don't fall inside the clip
                    int BorderLow = BorderSize / 2;


                    //Check if the object intersects the invalid region - if it does
                    //draw it, otherwise skip it
                    if (PaintGraphics.ClipBounds.IntersectsWith(new RectangleF(ElementLeft - BorderLow, ElementTop - BorderLow, ElementWidth + 1 + BorderSize, ElementHeight + 1 + BorderSize)))
                    {
                        //Construct the bounds for the element
                        Rectangle Bounds = new Rectangle(ElementLeft, ElementTop, ElementWidth, ElementHeight);

                        //Save the current graphic clipping region, then update it
                        //with the element dimensions, this will ensure that
                        //only this element will be drawn in the available screen space
                        //and no other elements will be corrupted by this elements graphics
                        Region OldRegion = PaintGraphics.Clip;
                        // The pen is centred on the path, so half the border falls outside the
                        // element. The clip and the intersect test are grown by BorderLow on the
                        // top and left and by the full border width overall. For example, a border
                        // of 5 gives BorderLow 2 and adds 5 to each dimension.
                        Rectangle NewClip = new Rectangle(ElementLeft - BorderLow, ElementTop - BorderLow, ElementWidth + 1 + BorderSize, ElementHeight + 1 + BorderSize);
                        PaintGraphics.Clip = new Region(NewClip);

                        //Create two graphics paths, One that will hold the outer fill shape
                        //and one that will outline the border
                        GraphicsPath FillPath = new GraphicsPath();
                        // For ovals, lines, and rounded boxes with all four borders, OutlinePath
                        // is later replaced by FillPath. The border is then drawn along the exact
                        // fill outline.
                        GraphicsPath OutlinePath = new GraphicsPath();

                        switch (_shape.ShapeType.DesignValue)
                        {
                            // The fill rectangle adds the 1 back, so the fill covers the full
                            // element while the outline sits on the inner edge.
                            case ITStaticShape.ShapeTypes.SquareRectangle:
                                //Add the fill path
                                FillPath.AddRectangle(new Rectangle(Bounds.Left, Bounds.Top, Bounds.Width + 1, Bounds.Height +1));

                                //Add the outline path
                                //Add a rectangle - it can be rendered only in parts
                                PaintGraphics.SmoothingMode = SmoothingMode.None;

                                //Its faster to do the rectangle OR if all borders are enabled
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    // With all four sides enabled, one closed rectangle lets the
                                    // pen join all four corners.
                                    OutlinePath.AddRectangle(Bounds);
                                }
                                else
                                {
                                    // The partial border is walked clockwise: top, right, bottom,
                                    // left. It then visits top again so that left and top join
                                    // into one figure when the top border was drawn at the start.
                                    // Note that this adds the top line twice when the top is
                                    // enabled.
                                    if (_shape.BorderTop.RunningValue)
                                    {
                                        //Draw a line 
                                        OutlinePath.AddLine(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Top);
                                    }
                                    if (_shape.BorderRight.RunningValue)
                                    {
                                        // StartFigure is called only when the previous side was
                                        // skipped and something was already drawn. This stops GDI+
                                        // from joining the new line to a line that does not share
                                        // its corner.
                                        if (!_shape.BorderTop.RunningValue && OutlinePath.PointCount > 0)
                                        {
                                            //Detach this from the previous clause
                                            OutlinePath.StartFigure();
                                        }
                                        OutlinePath.AddLine(Bounds.Right, Bounds.Top, Bounds.Right, Bounds.Bottom);
                                    }
                                    if (_shape.BorderBottom.RunningValue)
                                    {
                                        if (!_shape.BorderRight.RunningValue && OutlinePath.PointCount > 0)
                                        {
                                            //Detach this from the previous clause
                                            OutlinePath.StartFigure();
                                        }
                                        OutlinePath.AddLine(Bounds.Right, Bounds.Bottom, Bounds.Left, Bounds.Bottom);
                                    }
                                    if (_shape.BorderLeft.RunningValue)
                                    {
                                        if (!_shape.BorderBottom.RunningValue && OutlinePath.PointCount > 0)
                                        {
                                            //Detach this from the previous clause
                                            OutlinePath.StartFigure();
                                        }
                                        OutlinePath.AddLine(Bounds.Left, Bounds.Bottom, Bounds.Left, Bounds.Top);
                                    }
                                    if (_shape.BorderTop.RunningValue)
                                    {
                                        if (!_shape.BorderLeft.RunningValue && OutlinePath.PointCount > 0)
                                        {
                                            //Detach this from the previous clause
                                            OutlinePath.StartFigure();
                                        }
                                        OutlinePath.AddLine(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Top);
                                    }
                                }
                                break;
                            case ITStaticShape.ShapeTypes.RoundedRectangle:
                                //Find a scaled largest corner radius for the width/height
                                int ScaledCorner = _shape.CurrentScaleFactor.ScaleX(_shape.CornerRadius.RunningValue);
                                // The radius is capped at half the height and then half the width,
                                // so opposite arcs never overlap, and it is raised to at least 1
                                // so the arc rectangles are never empty. For example, radius 30 in
                                // a 40x99 element becomes 20.
                                if (ScaledCorner > ElementHeight / 2)
                                {
                                    ScaledCorner = ElementHeight / 2;
                                }
                                if (ScaledCorner > ElementWidth / 2)
                                {
                                    ScaledCorner = ElementWidth / 2;
                                }
                                if (ScaledCorner < 1)
                                {
                                    ScaledCorner = 1;
                                }

                                //Create a rectangle for the corner arc in the top right corner
                                Rectangle CornerRect = new Rectangle(ElementLeft + ElementWidth - (ScaledCorner * 2), ElementTop, ScaledCorner * 2, ScaledCorner * 2);

                                //Add the arc
                                FillPath.AddArc(CornerRect, 270, 90);

                                if (_shape.BorderTop.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    // A corner arc goes into the outline only when both sides
                                    // meeting at it have borders. A single-sided border therefore
                                    // stops where its straight part ends.
                                    OutlinePath.AddArc(CornerRect, 270, 90);
                                }

                                //The line across from the corner rect to the bottom right corner
                                int StartX = ElementLeft + ElementWidth;
                                int StartY = ElementTop + ScaledCorner;
                                int EndX = ElementLeft + ElementWidth;
                                int EndY = ElementTop + ElementHeight - ScaledCorner;
                                // The right edge runs downward, so its line joins the two right
                                // arcs in path order. The outline adds it without StartFigure, so
                                // GDI+ connects it to whatever is already in the outline path.
                                FillPath.AddLine(StartX, StartY, EndX, EndY);
                                if (_shape.BorderRight.RunningValue)
                                {
                                    OutlinePath.AddLine(StartX, StartY, EndX, EndY);
                                }

                                //Move to the bottom right corner
                                CornerRect = new Rectangle(ElementLeft + ElementWidth - (ScaledCorner * 2), ElementTop + ElementHeight - (ScaledCorner * 2), ScaledCorner * 2, ScaledCorner * 2);
                                FillPath.AddArc(CornerRect, 0, 90);
                                if (_shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    OutlinePath.AddArc(CornerRect, 0, 90);
                                }

                                //The line across to the lower left
                                StartX = ElementLeft + ScaledCorner;
                                StartY = ElementTop + ElementHeight;
                                EndX = ElementLeft + ElementWidth - ScaledCorner;
                                EndY = ElementTop + ElementHeight;
                                // This line is added left to right, the reverse of the clockwise
                                // walk. The fill path bridges the gap with connecting segments.
                                FillPath.AddLine(StartX, StartY, EndX, EndY);
                                if (_shape.BorderBottom.RunningValue)
                                {
                                    OutlinePath.AddLine(StartX, StartY, EndX, EndY);
                                }

                                //Move to the bottom left corner
                                CornerRect = new Rectangle(ElementLeft, ElementTop + ElementHeight - (ScaledCorner * 2), ScaledCorner * 2, ScaledCorner * 2);
                                FillPath.AddArc(CornerRect, 90, 90);
                                if (_shape.BorderBottom.RunningValue && _shape.BorderLeft.RunningValue)
                                {
                                    OutlinePath.AddArc(CornerRect, 90, 90);
                                }

                                //The line straight up
                                StartX = ElementLeft;
                                StartY = ElementTop + ScaledCorner;
                                EndX = ElementLeft;
                                EndY = ElementTop + ElementHeight - ScaledCorner;
                                // This line is added top to bottom. As with the bottom line, the
                                // path's implicit joins to the next arc carry the walk on.
                                FillPath.AddLine(StartX, StartY, EndX, EndY);
                                //The line straight from the lower left corner
                                if (_shape.BorderLeft.RunningValue)
                                {
                                    // Here and on the top line, StartFigure keeps a lone left or
                                    // top border from being joined by a connecting line to the
                                    // previous border piece.
                                    if (!_shape.BorderBottom.RunningValue && OutlinePath.PointCount > 0)
                                    {
                                        //Detach this from the previous clause
                                        OutlinePath.StartFigure();
                                    }
                                    OutlinePath.AddLine(StartX, StartY, EndX, EndY);
                                }
                                //The the top left corner
                                CornerRect = new Rectangle(ElementLeft, ElementTop, ScaledCorner * 2, ScaledCorner * 2);
                                FillPath.AddArc(CornerRect, 180, 90);
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue)
                                {
                                    OutlinePath.AddArc(CornerRect, 180, 90);
                                }

                                //The line across the top
                                StartX = ElementLeft + ScaledCorner;
                                StartY = ElementTop;
                                EndX = ElementLeft + ElementWidth - ScaledCorner;
                                EndY = ElementTop;
                                FillPath.AddLine(StartX, StartY, EndX, EndY);
                                //The line back to the start
                                if (_shape.BorderTop.RunningValue)
                                {
                                    if (!_shape.BorderLeft.RunningValue && OutlinePath.PointCount > 0)
                                    {
                                        //Detach this from the previous clause
                                        OutlinePath.StartFigure();
                                    }
                                    OutlinePath.AddLine(StartX, StartY, EndX, EndY);
                                }
                                //Ensure the shape gets closed
                                FillPath.CloseFigure();

                                // With every border enabled, the closed fill outline is used so
                                // the border matches the fill exactly.
                                if (_shape.BorderTop.RunningValue && _shape.BorderLeft.RunningValue && _shape.BorderBottom.RunningValue && _shape.BorderRight.RunningValue)
                                {
                                    OutlinePath = FillPath;
                                }
                                break;
                            case ITStaticShape.ShapeTypes.CircleOval:
                                //Add the circle/ellipse
                                Rectangle WorkRect = new Rectangle(ElementLeft, ElementTop, ElementWidth, ElementHeight);
                                FillPath.AddEllipse(WorkRect);
                                OutlinePath = FillPath;
                                break;
                            case ITStaticShape.ShapeTypes.LineUpRight:
                                //Just a line, nice and easy
                                FillPath.AddLine(ElementLeft, ElementTop + ElementHeight, ElementLeft + ElementWidth, ElementTop);
                                OutlinePath = FillPath;
                                break;
                            case ITStaticShape.ShapeTypes.LineDownRight:
                                //Just a line, nice and easy
                                FillPath.AddLine(ElementLeft, ElementTop, ElementLeft + ElementWidth, ElementTop + ElementHeight);
                                OutlinePath = FillPath;
                                break;
                            case ITStaticShape.ShapeTypes.LineUp:
                                //Just a line, nice and easy
                                FillPath.AddLine(ElementLeft + (ElementWidth / 2), ElementTop, ElementLeft + (ElementWidth / 2), ElementTop + ElementHeight);
                                OutlinePath = FillPath;
                                break;
                            case ITStaticShape.ShapeTypes.LineRight:
                                //Just a line, nice and easy
                                FillPath.AddLine(ElementLeft, ElementTop + (ElementHeight / 2), ElementLeft + ElementWidth, ElementTop + (ElementHeight / 2));
                                OutlinePath = FillPath;
                                break;
                        }

                        // The gradient brush is sized to the path bounds, grown by 1 so the end
                        // colours fall just outside the shape instead of on its edge pixels.
                        RectangleF PathBounds = FillPath.GetBounds();
                        PathBounds.Inflate(1, 1);

                        //Now draw the shape, GDI+ will natually clip these to the available screen
                        switch (_shape.ColorMode.RunningValue)
                        {
                            // A colour mode not listed here leaves the shape unfilled, with only
                            // its border drawn.
                            case ITStaticShape.ColorModes.Opaque:
                                //Ensure the fill is solid
                                using (SolidBrush FillBrush = new SolidBrush(_shape.BackgroundColor.RunningValue))
                                {
                                    PaintGraphics.FillPath(FillBrush, FillPath);
                                }
                                break;
                            case ITStaticShape.ColorModes.GradientTopBottom:
                                //Verify the bounds aren't empty and we don't get
                                //an exception
                                if (PathBounds.Width > 0 && PathBounds.Height > 0)
                                {
                                    // An angle of 90 runs the gradient from top to bottom. The two
                                    // colours given to the constructor are replaced by the blend
                                    // below, which goes from the background colour at the start to
                                    // the foreground colour at the end.
                                    using (LinearGradientBrush FillBrush = new LinearGradientBrush(PathBounds, _shape.BackgroundColor.RunningValue, _shape.BackgroundColor.RunningValue, 90f, false))
                                    {
                                        //Build the foreground color blender
                                        ColorBlend fgBlender = new ColorBlend();
                                        fgBlender.Positions = new float[] { 0f, 1f };
                                        fgBlender.Colors = new Color[] { _shape.BackgroundColor.RunningValue, _shape.ForegroundColor.RunningValue };
                                        FillBrush.InterpolationColors = fgBlender;
                                        PaintGraphics.FillPath(FillBrush, FillPath);
                                    }
                                }
                                break;
                            case ITStaticShape.ColorModes.GradientLeftRight:
                                //Verify the bounds aren't empty and we don't get
                                //an exception
                                if (PathBounds.Width > 0 && PathBounds.Height > 0)
                                {
                                    using (LinearGradientBrush FillBrush = new LinearGradientBrush(PathBounds, _shape.BackgroundColor.RunningValue, _shape.BackgroundColor.RunningValue, 0f, false))
                                    {
                                        //Build the foreground color blender
                                        ColorBlend fgBlender = new ColorBlend();
                                        fgBlender.Positions = new float[] { 0f, 1f };
                                        fgBlender.Colors = new Color[] { _shape.BackgroundColor.RunningValue, _shape.ForegroundColor.RunningValue };
                                        FillBrush.InterpolationColors = fgBlender;
                                        PaintGraphics.FillPath(FillBrush, FillPath);
                                    }
                                }
                                break;
                        }

                        //Draw a border?
                        if (_shape.BorderWidth.RunningValue > 0)
                        {
                            // The border pen is scaled with ScaleX, the same width used for
                            // BorderSize, so the clip grown above always fits it.
                            using (Pen BorderPen = new Pen(_shape.BorderColor.RunningValue, (float)_shape.CurrentScaleFactor.ScaleX(_shape.BorderWidth.RunningValue)))
                            {
                                PaintGraphics.DrawPath(BorderPen, OutlinePath);
                            }
                        }

                        //Reset the clip
                        PaintGraphics.Clip = OldRegion;

                        // Smoothing was switched off for square rectangles so partial edges stay
                        // crisp. It is restored here only when the element was drawn.
                        PaintGraphics.SmoothingMode = OldMode;
                    }
                }
            }
        }
        /// <summary>
        /// Force the current highlight rectangle invalid, to trigger a repaint
        /// </summary>
        public void ForceRepaint()
        {
            // This invalidates the whole parent container, not just this shape's area.
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
        #endregion
    }
}
