/*
 * Draws the selection outline, movement outline and resize handles for a report object on a design
 * surface, and maps a mouse point or a drag rectangle back to that object. The drawing and
 * hit-test methods that take a report object first convert its design coordinates into client
 * pixels with CalculateElementSizeAndPosition. CalculateResizeHandleLocation then places eight 5×5
 * handles around that box, so drawing and hit-testing share the same geometry. The class keeps no
 * state between calls. The methods that draw on a Graphics turn on antialiasing and set it back to
 * Default before they return.
 */
using System;
using System.Drawing;
using EvneNex.Reports;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValsaRio.ucReportEditor
{
    class ReportObjectResize
    {
        // Define resize handle with size 5.
        private const int _iHandleSizeWidth = 5;
        private const int _iHandleSizeHeight = 5;
        // Define locations for the resize handle.
        internal enum HandleLocations { Unknown = -1, ElementBody, UpperLeft, MiddleLeft, LowerLeft, LowerMiddle, LowerRight, MiddleRight, UpperRight, UpperMiddle };
        /// <summary>
        /// Scales each design value by the ratio of client pixels to report design size, then
        /// offsets the position by the client area's origin so the box is in the same coordinates
        /// as ClientDimensions.
        /// </summary>
        private Rectangle CalculateElementSizeAndPosition(ITReportObject Obj, ITReport Report, Rectangle ClientDimensions)
        {
            // Determine size and position the element box.
            Rectangle rElement = Rectangle.Empty;

            // Calculate the ratio.
            double dRatioWidth = ClientDimensions.Width / Report.ReportWidth.DesignValue;
            // Example: an 800×600 client area over a report 400×300 design units gives ratios of
            // 2. An object at Left 50, Top 10, Width 30, Height 20 then maps to
            // (ClientDimensions.Left + 100, ClientDimensions.Top + 20) with a size of 60×40. The
            // int casts below drop any fraction.
            double dRatioHeight = ClientDimensions.Height / Report.ReportHeight.DesignValue;

            // Element UI coordinates.
            int iElementLeftUi = (int)(Obj.Left.DesignValue * dRatioWidth) + ClientDimensions.Left;
            int iElementTopUi = (int)(Obj.Top.DesignValue * dRatioHeight) + ClientDimensions.Top;
            int iElementWidthUi = (int)(Obj.Width.DesignValue * dRatioWidth);
            int iElementHeightUi = (int)(Obj.Height.DesignValue * dRatioHeight);

            rElement = new Rectangle(iElementLeftUi, iElementTopUi, iElementWidthUi, iElementHeightUi);

            return rElement;
        }
        /// <summary>
        /// Left and upper handles sit fully outside the element box. Right and lower handles start
        /// at Right-1 or Bottom-1, so they overlap the element's last pixel column or row.
        /// ElementBody and Unknown match no case and return Rectangle.Empty.
        /// </summary>
        private Rectangle CalculateResizeHandleLocation(HandleLocations eLocation, Rectangle rElement)
        {
            // Determine size and position of resize handle.
            Rectangle rResizeEgde = Rectangle.Empty;

            switch (eLocation)
            {
                case HandleLocations.UpperLeft:
                    rResizeEgde = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.MiddleLeft:
                    // Middle handles are centred with integer division. For an element at (100,50)
                    // that is 40×20, MiddleLeft gets y = 50 + (20-5)/2 = 57, giving a handle at
                    // (95,57). UpperLeft would be (95,45) and LowerRight (139,69).
                    rResizeEgde = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top + (rElement.Height - _iHandleSizeHeight) / 2, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerLeft:
                    rResizeEgde = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerMiddle:
                    rResizeEgde = new Rectangle(rElement.Left + (rElement.Width - _iHandleSizeWidth) / 2, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerRight:
                    rResizeEgde = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.MiddleRight:
                    rResizeEgde = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top + (rElement.Height - _iHandleSizeHeight) / 2, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.UpperRight:
                    rResizeEgde = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.UpperMiddle:
                    rResizeEgde = new Rectangle(rElement.Left + (rElement.Width - _iHandleSizeWidth) / 2, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
            }

            return rResizeEgde;
        }
        /// <summary>
        /// Computes all eight handle rectangles up front but fills and outlines only those the
        /// flags and element size allow. The upper-left handle is always drawn, so even a
        /// non-resizable selection shows a marker.
        /// </summary>
        internal void DrawSelectionHandles(Graphics graf, ITReportObject Obj, ITReport Report, Rectangle ClientDimensions, bool bResizable, bool bPrimary)
        {
            // Draw the selection handles.
            Rectangle rElement = CalculateElementSizeAndPosition(Obj, Report, ClientDimensions);
            Rectangle rUpperLeft = CalculateResizeHandleLocation(HandleLocations.UpperLeft, rElement);
            Rectangle rMiddleLeft = CalculateResizeHandleLocation(HandleLocations.MiddleLeft, rElement);
            Rectangle rLowerLeft = CalculateResizeHandleLocation(HandleLocations.LowerLeft, rElement);
            Rectangle rLowerMiddle = CalculateResizeHandleLocation(HandleLocations.LowerMiddle, rElement);
            Rectangle rLowerRight = CalculateResizeHandleLocation(HandleLocations.LowerRight, rElement);
            Rectangle rMiddleRight = CalculateResizeHandleLocation(HandleLocations.MiddleRight, rElement);
            Rectangle rUpperRight = CalculateResizeHandleLocation(HandleLocations.UpperRight, rElement);
            Rectangle rUpperMiddle = CalculateResizeHandleLocation(HandleLocations.UpperMiddle, rElement);

            Color clrFill = Color.Black;
            Color clrBorder = Color.Gray;
            // The primary selection gets black handles with a gray border and other selected
            // objects get white handles with a black border, so the primary can be told apart from
            // the rest of a multi-selection.
            if (!bPrimary)
            {
                clrFill = Color.White;
                clrBorder = Color.Black;
            }

            // Draw the resize handle.
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush bOrder = new SolidBrush(clrFill))
            using (Pen pHandle = new Pen(clrBorder, 1f))
            {
                graf.FillRectangle(bOrder, rUpperLeft);
                graf.DrawRectangle(pHandle, rUpperLeft);

                // For a non-resizable object, three lines form an arch above the upper-left
                // handle. For a handle at (95,45,5,5), that is x=96 from y=45 up to 43, a line at
                // y=42 from x=97 to 98, and x=99 from y=45 up to 43.
                if (!bResizable)
                {
                    // Top left to right
                    graf.DrawLine(pHandle, rUpperLeft.Left + 1, rUpperLeft.Top, rUpperLeft.Left + 1, rUpperLeft.Top - rUpperLeft.Height + 3);
                    graf.DrawLine(pHandle, rUpperLeft.Left + 2, rUpperLeft.Top - rUpperLeft.Height + 2, rUpperLeft.Right - 2, rUpperLeft.Top - rUpperLeft.Height + 2);
                    graf.DrawLine(pHandle, rUpperLeft.Right - 1, rUpperLeft.Top, rUpperLeft.Right - 1, rUpperLeft.Top - rUpperLeft.Height + 3);
                }

                if (bResizable)
                {
                    // Middle handles appear only when that side of the element is more than 15
                    // pixels long. Smaller elements show only their four corners, which keeps the
                    // handles from piling on top of each other.
                    if (rElement.Height > 15)
                    {
                        graf.FillRectangle(bOrder, rMiddleLeft);
                        graf.DrawRectangle(pHandle, rMiddleLeft);
                    }

                    graf.FillRectangle(bOrder, rLowerLeft);
                    graf.DrawRectangle(pHandle, rLowerLeft);

                    if (rElement.Width > 15)
                    {
                        graf.FillRectangle(bOrder, rLowerMiddle);
                        graf.DrawRectangle(pHandle, rLowerMiddle);
                    }

                    graf.FillRectangle(bOrder, rLowerRight);
                    graf.DrawRectangle(pHandle, rLowerRight);

                    if (rElement.Height > 15)
                    {
                        graf.FillRectangle(bOrder, rMiddleRight);
                        graf.DrawRectangle(pHandle, rMiddleRight);
                    }

                    graf.FillRectangle(bOrder, rUpperRight);
                    graf.DrawRectangle(pHandle, rUpperRight);

                    if (rElement.Width > 15)
                    {
                        graf.FillRectangle(bOrder, rUpperMiddle);
                        graf.DrawRectangle(pHandle, rUpperMiddle);
                    }
                }
            }
            // Restores the default mode so that later drawing on the caller's Graphics is not
            // antialiased.
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
        /// <summary>
        /// Inflate(2,2) grows the box by 2 pixels on each side, and the -1 on width and height
        /// allows for DrawRectangle covering Width+1 pixels. For an element at x 100..139, the
        /// outline falls on x=98 and x=141, which leaves a one-pixel gap on both sides.
        /// </summary>
        internal void DrawSelectionRectangle(Graphics graf, ITReportObject Obj, ITReport Report, Rectangle ClientDimensions, bool bResizable, bool bPrimary)
        {
            // Draw the selection rectangle.
            Rectangle rSelection = CalculateElementSizeAndPosition(Obj, Report, ClientDimensions);
            rSelection.Inflate(2, 2);
            rSelection.Width = rSelection.Width - 1;
            rSelection.Height = rSelection.Height - 1;

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Draw the white selection outline border (first pass).
            using (Pen pBorder = new Pen(Color.White, 1f))
            {
                pBorder.DashStyle = DashStyle.Solid;
                graf.DrawRectangle(pBorder, rSelection);
            }
            // Draw the black selection outline (second pass).
            using (Pen pSelection = new Pen(Color.Black, 1f))
            {
                // The dashed black pass goes over the solid white pass, so the gaps between dashes
                // show white and the outline stays visible on both light and dark backgrounds.
                pSelection.DashStyle = DashStyle.Dash;
                graf.DrawRectangle(pSelection, rSelection);
            }
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
        /// <summary>
        /// Draws the same two-pass outline as DrawSelectionRectangle, but directly on the element's
        /// computed box with no inflation. Its left and top edges therefore sit on the element's
        /// first pixel column and row.
        /// </summary>
        internal void DrawMovementRectangle(Graphics graf, ITReportObject Obj, ITReport Report, Rectangle ClientDimensions, bool bResizable, bool bPrimary)
        {
            // Draw the selection rectangle.
            Rectangle rSelection = CalculateElementSizeAndPosition(Obj, Report, ClientDimensions);

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Draw the white selection outline border (first pass).
            using (Pen pBorder = new Pen(Color.White, 1f))
            {
                pBorder.DashStyle = DashStyle.Solid;
                graf.DrawRectangle(pBorder, rSelection);
            }
            // Draw the black selection outline (second pass).
            using (Pen pSelection = new Pen(Color.Black, 1f))
            {
                pSelection.DashStyle = DashStyle.Dash;
                graf.DrawRectangle(pSelection, rSelection);
            }
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
        /// <summary>
        /// Handles are tested in a fixed order and the first match wins; the body is tested last.
        /// As a result, a point on the overlap between a right or lower handle and the element's
        /// last pixel row or column returns the handle. All eight handles are tested whatever the
        /// element's size, while DrawSelectionHandles hides middle handles on small elements.
        /// Rectangle.Contains includes the left and top edges but excludes the right and bottom
        /// edges.
        /// </summary>
        internal HandleLocations HitTest(Point ptMouse, ITReportObject Obj, ITReport Report, Rectangle ClientDimensions)
        {
            // Test to see if the ptMouse location is within or on a resize handle.
            HandleLocations eLocation = new HandleLocations();
            // Starts as Unknown, which is what the caller gets when the point is on neither a
            // handle nor the body.
            eLocation = HandleLocations.Unknown;

            try
            {
                Rectangle rElement = CalculateElementSizeAndPosition(Obj, Report, ClientDimensions);

                // Test element handles.
                if (CalculateResizeHandleLocation(HandleLocations.UpperLeft, rElement).Contains(ptMouse))
                {
                    eLocation = HandleLocations.UpperLeft;
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.MiddleLeft, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.MiddleLeft;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerLeft, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.LowerLeft;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerMiddle, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.LowerMiddle;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerRight, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.LowerRight;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.MiddleRight, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.MiddleRight;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.UpperRight, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.UpperRight;
                    }
                }
                if (eLocation == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.UpperMiddle, rElement).Contains(ptMouse))
                    {
                        eLocation = HandleLocations.UpperMiddle;
                    }
                }

                // Test element body.
                if (eLocation == HandleLocations.Unknown && rElement.Contains(ptMouse))
                {
                    eLocation = HandleLocations.ElementBody;
                }
            }
            catch (Exception ex)
            {
                // An exception can only come from the coordinate calculation, before any match is
                // set, so the failure is logged and Unknown is returned.
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return eLocation;
        }
        /// <summary>
        /// Returns true when a selection rectangle touches the element box at all, whether it
        /// partly overlaps it or fully encloses it. Returns false when they do not meet or when the
        /// calculation throws, since the error is logged and the default is kept.
        /// </summary>
        internal bool HitTest(Rectangle rBounds, ITReportObject Obj, ITReport Report, Rectangle ClientDimensions)
        {
            // Test to see if the specified bounding rectangle is within the determined sizes of the element box.
            bool bInsideElement = false;

            try
            {
                Rectangle rElement = CalculateElementSizeAndPosition(Obj, Report, ClientDimensions);

                // IntersectsWith is false for a box with zero width or height, and for edges that
                // only touch. The Contains test still selects a zero-sized element that lies
                // inside rBounds.
                if (rBounds.Contains(rElement) || rBounds.IntersectsWith(rElement))
                {
                    bInsideElement = true;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return bInsideElement;
        }
        /// <summary>
        /// Draws a dashed rubber-band frame from two points in ctl's client coordinates.
        /// DrawReversibleFrame inverts screen pixels, so calling this again with the same points
        /// erases the frame. The points are first converted to screen coordinates because
        /// DrawReversibleFrame works on the screen, not on the control.
        /// </summary>
        internal static void DrawReversibleRectangle(Control ctl, Point p1, Point p2)
        {
            // Convert the points from parent coordinates to screen coordinates.
            p1 = ctl.PointToScreen(p1);
            p2 = ctl.PointToScreen(p2);

            // Normalize the rectangle
            Rectangle rTmp = new Rectangle();
            // Normalizing lets the drag go in any direction while keeping width and height
            // non-negative. For example, p1 (200,50) and p2 (120,80) give X 120, Width 80, Y 50
            // and Height 30.
            if (p1.X < p2.X)
            {
                rTmp.X = p1.X;
                rTmp.Width = p2.X - p1.X;
            }
            else
            {
                rTmp.X = p2.X;
                rTmp.Width = p1.X - p2.X;
            }
            if (p1.Y < p2.Y)
            {
                rTmp.Y = p1.Y;
                rTmp.Height = p2.Y - p1.Y;
            }
            else
            {
                rTmp.Y = p2.Y;
                rTmp.Height = p1.Y - p2.Y;
            }

            // Draw the rectangle
            ControlPaint.DrawReversibleFrame(rTmp, Color.DarkGray, System.Windows.Forms.FrameStyle.Dashed);
        }
    }
}
