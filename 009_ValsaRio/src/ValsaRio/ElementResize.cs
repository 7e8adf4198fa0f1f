/*
 * Draws the designer's selection, movement and clipping marks around a screen element, and maps
 * mouse points and drag rectangles back onto that element and its eight resize handles. Each
 * instance method first loads szScale into the shared _ScaleFactor. It then turns the element's
 * named layout into client-area bounds through CalculateElementSizeAndPosition, so that load must
 * come first. Handle rectangles come from one routine, CalculateResizeHandleLocation, which both
 * the handle drawing and the point hit test call, so drawn handles and hit areas match.
 * DrawReversibleRectangle stands apart: it is static and draws a rubber-band frame in screen
 * coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NorsaTec;
using EvneNex;
using Elements = EvneNex.Elements;

namespace ValsaRio
{
    internal class ElementResize
    {
        /// <summary>
        /// Every handle is a 5 by 5 pixel square at any scale; these constants are never passed
        /// through _ScaleFactor.
        /// </summary>
        const int _iHandleSizeWidth = 5;
        const int _iHandleSizeHeight = 5;

        /// <summary>
        /// Scaling state shared by all instance methods. Each public method sets it from szScale
        /// before computing bounds, and a later call with another scale overwrites it.
        /// </summary>
        ScaleFactor _ScaleFactor = new ScaleFactor();

        /// <summary>
        /// Maps the layout of the given name from design units to client pixels, offset by the
        /// client area's top-left corner. szScale is not read here, so the result depends on the
        /// scale last set on _ScaleFactor. With no layout of that name the result is
        /// Rectangle.Empty: at the origin, zero size and without the client offset.
        /// </summary>
        private Rectangle CalculateElementSizeAndPosition(Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            Rectangle rElementBounds = Rectangle.Empty;
            Elements.ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as Elements.ITElementLayout;
            if (layout != null)
            {
                int iLeft = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                int iTop = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                int iWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue);
                int iHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue);
                rElementBounds = new Rectangle(iLeft, iTop, iWidth, iHeight);
            }
            return rElementBounds;
        }

        /// <summary>
        /// Return values of HitTest. Unknown means the point missed, and ElementBody means it fell
        /// inside the bounds but on no handle. The eight handles run counterclockwise from the
        /// upper-left corner, the same order HitTest checks them in.
        /// </summary>
        internal enum HandleLocations
        {
            Unknown = -1,
            ElementBody = 0,
            UpperLeft = 1,
            MiddleLeft = 2,
            LowerLeft = 3,
            LowerMiddle = 4,
            LowerRight = 5,
            MiddleRight = 6,
            UpperRight = 7,
            UpperMiddle = 8,
        }

        /// <summary>
        /// Places a 5-pixel handle around rElement. Left and top handles sit wholly outside the
        /// element, while right and bottom handles start on its last column or row. For bounds
        /// (100, 50, 40, 20), UpperLeft is at (95, 45), MiddleLeft at (95, 57) since (20 - 5) / 2
        /// truncates to 7, and LowerRight at (139, 69). ElementBody and Unknown give
        /// Rectangle.Empty.
        /// </summary>
        private Rectangle CalculateResizeHandleLocation(HandleLocations eLocation, Rectangle rElement)
        {
            Rectangle rReturn = Rectangle.Empty;
            switch (eLocation)
            {
                case HandleLocations.UpperLeft:
                    rReturn = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.MiddleLeft:
                    rReturn = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top + (rElement.Height-  _iHandleSizeHeight)/ 2, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerLeft:
                    rReturn = new Rectangle(rElement.Left - _iHandleSizeWidth, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerMiddle:
                    rReturn = new Rectangle(rElement.Left + (rElement.Width - _iHandleSizeWidth) / 2, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.LowerRight:
                    rReturn = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top + rElement.Height - 1, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.MiddleRight:
                    rReturn = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top + (rElement.Height - _iHandleSizeHeight) / 2, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.UpperRight:
                    rReturn = new Rectangle(rElement.Left + rElement.Width - 1, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
                case HandleLocations.UpperMiddle:
                    rReturn = new Rectangle(rElement.Left + (rElement.Width - _iHandleSizeWidth) / 2, rElement.Top - _iHandleSizeHeight, _iHandleSizeWidth, _iHandleSizeHeight);
                    break;
            }
            return rReturn;
        }


        /// <summary>
        /// Draws the upper-left handle always and the other seven only when bResizable is true.
        /// When bPrimary is true the handles have a black fill with gray edges; otherwise they have
        /// a white fill with black edges.
        /// </summary>
        internal void DrawSelectionHandles(Graphics graf, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName, bool bResizable, bool bPrimary)
        {


            _ScaleFactor.SetScaleFactor(szScale);
            Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);
            Rectangle UpperLeft = CalculateResizeHandleLocation(HandleLocations.UpperLeft, ElementBounds);
            Rectangle MiddleLeft = CalculateResizeHandleLocation(HandleLocations.MiddleLeft, ElementBounds);
            Rectangle LowerLeft = CalculateResizeHandleLocation(HandleLocations.LowerLeft, ElementBounds);
            Rectangle LowerMiddle = CalculateResizeHandleLocation(HandleLocations.LowerMiddle, ElementBounds);
            Rectangle LowerRight = CalculateResizeHandleLocation(HandleLocations.LowerRight, ElementBounds);
            Rectangle MiddleRight = CalculateResizeHandleLocation(HandleLocations.MiddleRight, ElementBounds);
            Rectangle UpperRight = CalculateResizeHandleLocation(HandleLocations.UpperRight, ElementBounds);
            Rectangle UpperMiddle = CalculateResizeHandleLocation(HandleLocations.UpperMiddle, ElementBounds);

            Color FillColor = Color.Black;
            Color LineColor = Color.Gray;
            if (bPrimary == false)
            {
                FillColor = Color.White;
                LineColor = Color.Black;
            }


            // Anti-aliasing is switched on for the handles and set to Default at the end, not back
            // to the caller's mode.
            graf.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bFill = new SolidBrush(FillColor))
            {
                using (Pen pLine = new Pen(LineColor, 1f))
                {
                    graf.FillRectangle(bFill, UpperLeft);
                    graf.DrawRectangle(pLine, UpperLeft);

                    // For a handle at (95, 45, 5, 5), these strokes lie above it: vertical lines
                    // at x 96 and x 99 from y 45 up to y 43, joined by a line at y 42 from x 97 to
                    // x 98.
                    if (bResizable == false)
                    {
                        //.fix the border corners which are covered by the selection rectangle.
                        graf.DrawLine(pLine, UpperLeft.Left + 1, UpperLeft.Top, UpperLeft.Left + 1, UpperLeft.Top - UpperLeft.Height + 3);
                        graf.DrawLine(pLine, UpperLeft.Left + 2, UpperLeft.Top - UpperLeft.Height + 2, UpperLeft.Right - 2, UpperLeft.Top - UpperLeft.Height + 2);
                        graf.DrawLine(pLine, UpperLeft.Right - 1, UpperLeft.Top, UpperLeft.Right - 1, UpperLeft.Top - UpperLeft.Height + 3);
                    }
                    if (bResizable == true)
                    {
                        // Middle handles appear only on sides longer than 15 pixels, so a
                        // 12-pixel-high element shows no middle-left or middle-right handle.
                        if (ElementBounds.Height > 15)
                        {
                            graf.FillRectangle(bFill, MiddleLeft);
                            graf.DrawRectangle(pLine, MiddleLeft);
                        }

                        graf.FillRectangle(bFill, LowerLeft);
                        graf.DrawRectangle(pLine, LowerLeft);

                        if (ElementBounds.Width > 15)
                        {
                            graf.FillRectangle(bFill, LowerMiddle);
                            graf.DrawRectangle(pLine, LowerMiddle);
                        }

                        graf.FillRectangle(bFill, LowerRight);
                        graf.DrawRectangle(pLine, LowerRight);

                        if (ElementBounds.Height > 15)
                        {
                            graf.FillRectangle(bFill, MiddleRight);
                            graf.DrawRectangle(pLine, MiddleRight);
                        }

                        graf.FillRectangle(bFill, UpperRight);
                        graf.DrawRectangle(pLine, UpperRight);

                        if (ElementBounds.Width > 15)
                        {
                            graf.FillRectangle(bFill, UpperMiddle);
                            graf.DrawRectangle(pLine, UpperMiddle);
                        }
                    }

                }
            }
            graf.SmoothingMode = SmoothingMode.Default;
        }

        /// @brief yet another kind of selection rectangle, similar to DrawSelectionHandles, however 
        /// this one draws a rectangle around the entire screen element.


        internal void DrawSelectionRectangle(Graphics graf, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName, bool bResizable, bool bPrimary)
        {

            // Elements hidden in the designer get no frame. Inflate(2, 2) grows the bounds by two
            // pixels per side, and the decrements offset the extra pixel DrawRectangle adds. An
            // element covering x 100 to 139 is therefore framed at x 98 and x 141, two pixels
            // clear on each side.
            if (element.VisibleInDesigner == true)
            {
                _ScaleFactor.SetScaleFactor(szScale);
                Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);
                ElementBounds.Inflate(2,2);
                ElementBounds.Width--;
                ElementBounds.Height--;
                graf.SmoothingMode = SmoothingMode.AntiAlias;
                // The solid white line goes down first, so the gaps in the black dashed line drawn
                // over it show white and the frame stays visible on both dark and light
                // backgrounds.
                using (Pen pBaseLine = new Pen(Color.White, 1f))
                {
                    pBaseLine.DashStyle = DashStyle.Solid;
                    graf.DrawRectangle(pBaseLine, ElementBounds);
                }
                using (Pen pSelectLine = new Pen(Color.Black, 1f))
                {
                    pSelectLine.DashStyle = DashStyle.Dash;
                    graf.DrawRectangle(pSelectLine, ElementBounds);
                }
                graf.SmoothingMode = SmoothingMode.Default;
            }
        }

        /// <summary>
        /// Frames the exact bounds with the same white-under-black dashes, with no designer
        /// visibility check. Because DrawRectangle covers Width + 1 pixels, the right and bottom
        /// edges land one pixel outside the element.
        /// </summary>
        internal void DrawMovementRectangle(Graphics graf, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName, bool bResizable, bool bPrimary)
        {
            _ScaleFactor.SetScaleFactor(szScale);
            Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);

            graf.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pBaseLine = new Pen(Color.White, 1f))
            {
                pBaseLine.DashStyle = DashStyle.Solid;
                graf.DrawRectangle(pBaseLine, ElementBounds);
            }
            using (Pen pSelectLine = new Pen(Color.Black, 1f))
            {
                pSelectLine.DashStyle = DashStyle.Dash;
                graf.DrawRectangle(pSelectLine, ElementBounds);
            }
            graf.SmoothingMode = SmoothingMode.Default;
        }

        internal void DrawClippedRectangle(Graphics graf, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // Marks only elements that are visible in the designer and not wholly inside the
            // client area. The hatch then covers the element's whole bounds, including any part
            // that lies inside. Smoothing is left as the caller set it.
            if (element.VisibleInDesigner == true)
            {
                _ScaleFactor.SetScaleFactor(szScale);
                Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);

                if (ClientDimensions.Contains(ElementBounds) == false)
                {
                    using (HatchBrush bHatch = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Gray, Color.AntiqueWhite))
                    {
                        graf.FillRectangle(bHatch, ElementBounds);
                    }
                    using (Pen pSelectLine = new Pen(Color.DarkGray, 1f))
                    {
                        graf.DrawRectangle(pSelectLine, ElementBounds);
                    }
                }
            }
        }

        /// <summary>
        /// Returns which handle, or the body, lies under ptMouse. Handles are tested in enum order
        /// and the first match wins, which matters where they overlap on a narrow element. At left
        /// 100 and width 4, LowerMiddle covers x 100 to 104 and LowerRight x 103 to 107, so x 103
        /// reports LowerMiddle. All eight handles are tested, even those DrawSelectionHandles would
        /// not draw.
        /// </summary>
        internal HandleLocations HitTest(Point ptMouse, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            HandleLocations HandleState = HandleLocations.Unknown;
            try
            {
                _ScaleFactor.SetScaleFactor(szScale);
                Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);

                if (CalculateResizeHandleLocation(HandleLocations.UpperLeft, ElementBounds).Contains(ptMouse))
                {
                    HandleState = HandleLocations.UpperLeft;
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.MiddleLeft, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.MiddleLeft;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerLeft, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.LowerLeft;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerMiddle, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.LowerMiddle;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.LowerRight, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.LowerRight;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.MiddleRight, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.MiddleRight;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.UpperRight, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.UpperRight;
                    }
                }
                if (HandleState == HandleLocations.Unknown)
                {
                    if (CalculateResizeHandleLocation(HandleLocations.UpperMiddle, ElementBounds).Contains(ptMouse))
                    {
                        HandleState = HandleLocations.UpperMiddle;
                    }
                }
                // The body counts only when no handle matched. Rectangle.Contains excludes the
                // right and bottom edges, so a point at x = Left + Width falls outside the body.
                if ((HandleState == HandleLocations.Unknown) && (ElementBounds.Contains(ptMouse)))
                {
                    HandleState = HandleLocations.ElementBody;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, and the value reached so far is
                // returned. That value is Unknown when the failure comes from computing the
                // bounds.
                ErrorLogging.LogException(ex);
            }
            return HandleState;
        }

        /// <summary>
        /// Tells whether a marquee rectangle picks the element: true when rBounds encloses or
        /// overlaps its bounds. An element with no layout of that name has empty bounds at the
        /// origin, so it is picked whenever rBounds covers (0, 0). An exception is logged and gives
        /// false.
        /// </summary>
        internal bool HitTest(Rectangle rBounds, Elements.ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            bool bPickThisElement = false;
            try
            {
                _ScaleFactor.SetScaleFactor(szScale);
                Rectangle ElementBounds = CalculateElementSizeAndPosition(element, szScale, ClientDimensions, strLayoutName);
                if ((rBounds.Contains(ElementBounds) == true) || (rBounds.IntersectsWith(ElementBounds) == true))
                {
                    bPickThisElement = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bPickThisElement;
        }

        /// <summary>
        /// Draws a dashed rubber-band frame between two client points of ctl. The points are
        /// converted to screen coordinates because ControlPaint.DrawReversibleFrame works on the
        /// screen. The frame reverses the pixels beneath it, so drawing the same rectangle again
        /// erases it.
        /// </summary>
        internal static void DrawReversibleRectangle(Control ctl, Point p1, Point p2)
        {
            Rectangle rc = new Rectangle();
            p1 = ctl.PointToScreen(p1);
            p2 = ctl.PointToScreen(p2);

            // Orders the corners so width and height are never negative, whatever the drag
            // direction. For example, p1 (50, 10) and p2 (20, 40) give X 20, width 30, Y 10,
            // height 30.
            if (p1.X < p2.X)
            {
                rc.X = p1.X;
                rc.Width = p2.X - p1.X;
            }
            else
            {
                rc.X = p2.X;
                rc.Width = p1.X - p2.X;
            }

            if (p1.Y < p2.Y)
            {
                rc.Y = p1.Y;
                rc.Height = p2.Y - p1.Y;
            }
            else
            {
                rc.Y = p2.Y;
                rc.Height = p1.Y - p2.Y;
            }

            ControlPaint.DrawReversibleFrame(rc, Color.DarkGray, FrameStyle.Dashed);
        }


    }
}
