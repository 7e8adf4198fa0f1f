/*
 * Draws a battery-level indicator in one of several visual styles, onto a GDI+ Graphics, inside a
 * rectangle that is already scaled. The constructor stores that rectangle and caches a few scaled
 * unit sizes. DrawBattery then picks a private style method from an integer display type and
 * passes on only the arguments that style uses. Every style method paints the optional background
 * first and the optional border last, with its own content in between, so later shapes cover
 * earlier ones. The five shape styles share one color rule: below the critical level gives the
 * critical color, otherwise below the warning level gives the warning color, otherwise the normal
 * color. Each style method except the custom-image one saves the Graphics smoothing mode on entry
 * and restores it at the end.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using VeldeZo;
using EvneNex.Elements;
using EvneNex;
using NorsaTec;


namespace PelmeRia.Elements
{
    /// <summary>
    /// Holds one battery element's placement and scale and renders it on request. An instance draws
    /// only into the rectangle given to its constructor, and nothing in the class changes that
    /// rectangle afterwards.
    /// </summary>
    internal class StatusDrawingBattery
    {
        /// <summary>
        /// The scaling source is kept for sizes the cached values below do not cover, such as the
        /// Android2 terminal offsets and the font size in the percent style.
        /// </summary>
        private ScaleFactor _Scale;
        /// <summary>
        /// Left, top, width and height of the whole drawing area, already scaled by the caller;
        /// every style measures its shapes from these four values.
        /// </summary>
        private int _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled;

        /// <summary>
        /// Results of ScaleX and ScaleY for 1 and 2, computed once so the drawing code can use one
        /// and two scaled units as offsets, insets and pen widths without calling the scaler again.
        /// </summary>
        private int _ScaleX1, _ScaleX2;
        private int _ScaleY1, _ScaleY2;
        private int _ScaleXMinus1, _ScaleYMinus1;

        #region " Initialization "
        /// <summary>
        /// Takes the area in scaled coordinates, so only the small fixed offsets used inside the
        /// shapes still go through the scale factor.
        /// </summary>
        public StatusDrawingBattery(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            // These unit sizes depend only on the scale factor, so computing them here keeps every
            // later draw call on the same scale.
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);

            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
        }
        #endregion

        #region " DrawBattery "
        /// <summary>
        /// Entry point for rendering. iDisplayType selects the style and the remaining arguments
        /// are forwarded as that style needs them, so Program and strCustomImage matter only for
        /// the custom-image style and the font settings only for the percent style. All output goes
        /// to graf.
        /// </summary>
        public void DrawBattery(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, ITElement.ElementAlignment TextAlignment, EvneNex.ITProgramCore Program)
        {
            // iDisplayType is a plain int, so each case casts the style enum to compare; a value
            // that matches none of the listed styles goes to the default.
            switch (iDisplayType)
            {
                case (int)ITStaticStatus.BatteryStyles.Icon:
                    DrawBatteryIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
                    break;

                case (int)ITStaticStatus.BatteryStyles.Android2:
                    DrawBatteryAndroid2(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
                    break;

                case (int)ITStaticStatus.BatteryStyles.Android4:
                    DrawBatteryAndroid4(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
                    break;

                case (int)ITStaticStatus.BatteryStyles.WindowsMobile:
                    DrawBatteryWindowsMobile(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
                    break;

                case (int)ITStaticStatus.BatteryStyles.iOS:
                    DrawBatteryIOS(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled);
                    break;

                // The custom-image style receives no level or state colors, so its picture does
                // not change with the level.
                case (int)ITStaticStatus.BatteryStyles.CustomImage:
                    DrawBatteryCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;

                // Any display type not handled above is drawn as percentage text, which makes this
                // the fallback for unknown or out-of-range values.
                default:
                    DrawBatteryPercent(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, bShowAC, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
            }
        }
        #endregion

        #region " DrawBatteryIcon "
        /// <summary>
        /// Icon style: a horizontal battery with its terminal on the right, filled left to right in
        /// proportion to Level, with an optional white bolt when bShowAC is set.
        /// </summary>
        private void DrawBatteryIcon(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            // Default smoothing keeps the axis-aligned rectangles sharp; the previous mode is put
            // back at the end.
            graf.SmoothingMode = SmoothingMode.Default;

            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Set the color depending on the level
            Color colorLevel = colorNormal;
            // Critical is tested before warning, so a level under both thresholds gets the
            // critical color. For example, with Warning 30 and Critical 10, Level 5 is critical,
            // 20 is warning and 30 is normal.
            if (Level < CriticalLevel)
            {
                colorLevel = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorLevel = colorWarning;
            }

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                // A fully transparent color would paint nothing, so the fill is skipped when alpha
                // is zero and whatever is already on graf stays visible.
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Draw the outer rectangle
            Rectangle recOuter = new Rectangle(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - 3 * _ScaleX1, _HeightScaled - 2 * _ScaleY1);
            // The body starts one unit in from the left and top and is three units narrower, which
            // leaves room on the right for the tip. It is filled with a fixed dark color before
            // the outline, so unfilled capacity shows dark.
            using (Brush brushFill = new SolidBrush(Color.FromArgb(32, 32, 32)))
            {
                graf.FillRectangle(brushFill, recOuter);
            }

            // The outline uses the level color, so the frame changes color together with the fill.
            using (Pen penNormal = new Pen(colorLevel, _ScaleX1))
            {
                graf.DrawRectangle(penNormal, recOuter);
            }

            // Draw the tip
            Rectangle recTip = new Rectangle(recOuter.Right, recOuter.Top + _ScaleY2, _ScaleX2 + 1, recOuter.Height - 2 * _ScaleY2);
            // The tip starts at the body's right edge and is inset two units from its top and
            // bottom. Its extra pixel of width lets it meet the outline, because DrawRectangle
            // covers one pixel more than FillRectangle of the same size.
            using (Brush brushTip = new SolidBrush(colorLevel))
            {
                graf.FillRectangle(brushTip, recTip);
            }

            // Draw the inner rectangle
            int iInnerWidth = recOuter.Width - 2 * _ScaleX2;
            // Multiplying before dividing keeps integer precision: with a 27-unit body and
            // _ScaleX2 of 2, the usable width is 23, and Level 50 gives 23 * 50 / 100 = 11.
            iInnerWidth = iInnerWidth * Level / 100;
            // At Level 0 or below the width is not positive, so no fill is drawn and the dark
            // interior stays.
            if (iInnerWidth > 0)
            {
                // The fill is inset two units inside the outline, and the +1 on width and height
                // lets it reach the same far edges the outline's pen covers.
                Rectangle recInner = new Rectangle(recOuter.Left + _ScaleX2, recOuter.Top + _ScaleY2, iInnerWidth + 1, recOuter.Height - 2 * _ScaleY2 + 1);
                using (Brush brushInner = new SolidBrush(colorLevel))
                {
                    graf.FillRectangle(brushInner, recInner);
                }
            }

            // Draw the lightning bolt
            if (bShowAC)
            {
                // The bolt area lies inside the body, three units in from each side horizontally
                // and two from top and bottom, so the bolt overlays the level fill.
                Rectangle recArea = new Rectangle(recOuter.Left + 0 + 3 * _ScaleX1, recOuter.Top + _ScaleY2, recOuter.Width - 6 * _ScaleX1, recOuter.Height - 2 * _ScaleY2);
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Seven points trace a zigzag bolt. It runs from a third of the width at the
                    // top down to the left middle, back to the starting column, down to the
                    // bottom, across to the right middle, back to the center, and up to the top
                    // right.
                    Point[] points = new Point[7];
                    points[0] = new Point(recArea.Left + recArea.Width / 3, recArea.Top);
                    points[1] = new Point(recArea.Left, recArea.Top + recArea.Height / 2);
                    points[2] = new Point(points[0].X, points[1].Y);
                    points[3] = new Point(points[0].X - _ScaleX1, recArea.Bottom);
                    points[4] = new Point(recArea.Left + recArea.Width - _ScaleX1, points[1].Y);
                    points[5] = new Point(recArea.Left + recArea.Width / 2, points[1].Y);
                    points[6] = new Point(points[4].X, points[0].Y);
                    // The figure is left open; FillPath fills it as if it were closed, joining the
                    // last point back to the first.
                    path.AddLines(points);

                    // The bolt color is fixed white and does not depend on any color argument.
                    using (Brush brushACFill = new SolidBrush(Color.White))
                    {
                        graf.FillPath(brushACFill, path);
                    }
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                // The border is drawn last so it sits on top of everything else, and it frames the
                // whole drawing area rather than only the battery body.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            // Restoring the saved mode keeps this call from changing how the caller's later
            // drawing is smoothed.
            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryAndroid2 "
        /// <summary>
        /// Android2 style: a horizontal battery with rounded corners and a rounded terminal on the
        /// left. Its charge bar grows leftward from the right edge; the body color is fixed and
        /// only the bar takes the level color.
        /// </summary>
        private void DrawBatteryAndroid2(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            // Anti-aliasing smooths the arcs and the elliptical terminal used by this style.
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            // Set the background color (not the color of the bar itself)
            Color colorBackdrop = Color.FromArgb(64, 64, 64);

            // Set the color depending on the level
            Color colorLevel = colorNormal;
            if (Level < CriticalLevel)
            {
                colorLevel = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorLevel = colorWarning;
            }

            // Paint the drawing area in the background color
            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Draw the outer bar
            int iRoundCorners = 4;
            // The body begins two units right of the area's left edge, which is where the terminal
            // ellipse sits, and is two units narrower so it still ends at the area's right edge.
            // The corner size iRoundCorners is a fixed 4 and does not scale.
            Rectangle recOuter = new Rectangle(_LeftScaled + 2 * _ScaleX1, _TopScaled, _WidthScaled - 2 * _ScaleX1, _HeightScaled);
            using (GraphicsPath path = new GraphicsPath())
            {
                // The outline is built clockwise starting from the top edge. Each straight side
                // stops short by the corner size, and a quarter arc inside a corner-sized square
                // joins it to the next side.
                path.AddLine(recOuter.Left + iRoundCorners, recOuter.Top, recOuter.Right - iRoundCorners, recOuter.Top);
                if (iRoundCorners > 0)
                {
                    // An arc starting at -90 with a 90 sweep draws the top-right corner; the later
                    // arcs start at 0, 90 and 180 for the bottom-right, bottom-left and top-left
                    // corners.
                    path.AddArc(Rectangle.FromLTRB(recOuter.Right - iRoundCorners, recOuter.Top, recOuter.Right, recOuter.Top + iRoundCorners), -90, 90);
                }
                path.AddLine(recOuter.Right, recOuter.Top + iRoundCorners, recOuter.Right, recOuter.Bottom - iRoundCorners);
                if (iRoundCorners > 0)
                {
                    path.AddArc(Rectangle.FromLTRB(recOuter.Right - iRoundCorners, recOuter.Bottom - iRoundCorners, recOuter.Right, recOuter.Bottom), 0, 90);
                }
                path.AddLine(recOuter.Right - iRoundCorners, recOuter.Bottom, recOuter.Left + iRoundCorners, recOuter.Bottom);
                if (iRoundCorners > 0)
                {
                    path.AddArc(Rectangle.FromLTRB(recOuter.Left, recOuter.Bottom - iRoundCorners, recOuter.Left + iRoundCorners, recOuter.Bottom), 90, 90);
                }
                path.AddLine(recOuter.Left, recOuter.Bottom - iRoundCorners, recOuter.Left, recOuter.Top + iRoundCorners);
                if (iRoundCorners > 0)
                {
                    path.AddArc(Rectangle.FromLTRB(recOuter.Left, recOuter.Top, recOuter.Left + iRoundCorners, recOuter.Top + iRoundCorners), 180, 90);
                }
                path.CloseFigure();
                // Filling and then outlining in the same backdrop color lets the pen widen the
                // body slightly without showing a separate edge.
                using (Brush brushFill = new SolidBrush(colorBackdrop))
                {
                    graf.FillPath(brushFill, path);
                }
                using (Pen penBorder = new Pen(colorBackdrop, _ScaleX1))
                {
                    graf.DrawPath(penBorder, path);
                }

                // The terminal is an ellipse at the area's left edge, inset three units from the
                // body's top and bottom; its width is also taken from ScaleY.
                Rectangle recTip1 = new Rectangle(_LeftScaled, recOuter.Top + _Scale.ScaleY(3), _Scale.ScaleY(8), recOuter.Height - _Scale.ScaleY(6));
                using (Brush brushTip = new SolidBrush(colorBackdrop))
                {
                    graf.FillEllipse(brushTip, recTip1);
                }
            }

            // Draw the inner bar
            recOuter.Inflate(-_ScaleX1, -_ScaleY1);
            // The body was shrunk by one unit on each side just above, so the bar sits inside it.
            // For a 40-unit area at scale 1 the body is 38 wide and the bar space is 36.
            int iBarWidth = 0;
            if (Level > 0)
            {
                // In that 36-unit space, Level 50 gives a bar 18 wide; the guard keeps negative
                // levels from producing a negative width.
                iBarWidth = recOuter.Width * Level / 100;
            }
            if (iBarWidth > 0)
            {
                // The bar's right end is always rounded to match the body. Its left end is rounded
                // only when the bar fills the whole width, so a partial bar has a square edge
                // facing the empty part.
                int iRoundRight = 2;
                int iRoundLeft = 2;
                if (iBarWidth < recOuter.Width)
                {
                    iRoundLeft = 0;
                }
                // The bar is anchored to the body's right edge and extends left by iBarWidth, so
                // as the level drops, the terminal side empties first.
                Rectangle recInner = new Rectangle(recOuter.Right - iBarWidth, recOuter.Top, iBarWidth, recOuter.Height);
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Top line, clockwise
                    path.AddLine(recInner.Left + iRoundLeft, recInner.Top, recInner.Right - iRoundRight, recInner.Top);
                    // The bar path repeats the body's clockwise construction with its own corner
                    // sizes; a corner size of 0 skips the arc and leaves a square corner.
                    if (iRoundRight > 0)
                    {
                        path.AddArc(Rectangle.FromLTRB(recInner.Right - iRoundRight, recInner.Top, recInner.Right, recInner.Top + iRoundRight), -90, 90);
                    }

                    // Right border, downwards
                    path.AddLine(recInner.Right, recInner.Top + iRoundRight, recInner.Right, recInner.Bottom - iRoundRight);
                    if (iRoundRight > 0)
                    {
                        path.AddArc(Rectangle.FromLTRB(recInner.Right - iRoundRight, recInner.Bottom - iRoundRight, recInner.Right, recInner.Bottom), 0, 90);
                    }

                    // Bottom line, left
                    path.AddLine(recInner.Right - iRoundRight, recInner.Bottom, recInner.Left + iRoundLeft, recInner.Bottom);
                    if (iRoundLeft > 0)
                    {
                        path.AddArc(Rectangle.FromLTRB(recInner.Left, recInner.Bottom - iRoundLeft, recInner.Left + iRoundLeft, recInner.Bottom), 90, 90);
                    }

                    // Left border, updwards
                    path.AddLine(recInner.Left, recInner.Bottom - iRoundCorners, recInner.Left, recInner.Top + iRoundCorners);
                    if (iRoundLeft > 0)
                    {
                        path.AddArc(Rectangle.FromLTRB(recInner.Left, recInner.Top, recInner.Left + iRoundLeft, recInner.Top + iRoundLeft), 180, 90);
                    }

                    // Finish
                    path.CloseFigure();
                    // The bar is outlined with a one-unit pen and then filled, both in the level
                    // color.
                    using (Pen penBorder = new Pen(colorLevel, _ScaleX1))
                    {
                        graf.DrawPath(penBorder, path);
                    }
                    using (Brush brushFill = new SolidBrush(colorLevel))
                    {
                        graf.FillPath(brushFill, path);
                    }
                }
            }

            // Draw the Lightning bolt
            if (bShowAC)
            {
                // A backdrop-colored patch is painted over the bar behind the bolt, so the white
                // bolt stays visible at any level. The patch runs from a third of the inner width
                // to _ScaleY2 past the right edge.
                Rectangle recAC = new Rectangle(recOuter.Left + recOuter.Width / 3, _TopScaled + recOuter.Height / 4 + _ScaleY1, 2 * recOuter.Width / 3 + _ScaleY2, recOuter.Height - 2 * (recOuter.Height / 4) + _ScaleY1);
                using (Brush brush = new SolidBrush(colorBackdrop))
                {
                    graf.FillRectangle(brush, recAC);
                }
                using (GraphicsPath path = new GraphicsPath())
                {
                    Point[] points = new Point[7];
                    // This is the same seven-point zigzag as the icon style, but its top sits at
                    // half the patch width and its left and right points are pulled in by one and
                    // two units.
                    points[0] = new Point(recAC.Left + recAC.Width / 2, recAC.Top);
                    points[1] = new Point(recAC.Left + _ScaleX1, recAC.Top + recAC.Height / 2);
                    points[2] = new Point(points[0].X, points[1].Y);
                    points[3] = new Point(points[0].X - _ScaleX1, recAC.Bottom);
                    points[4] = new Point(recAC.Left + recAC.Width - _ScaleX2, points[1].Y);
                    points[5] = new Point(recAC.Left + recAC.Width / 2, points[1].Y);
                    points[6] = new Point(points[4].X, points[0].Y);
                    path.AddLines(points);

                    using (Brush brushACFill = new SolidBrush(Color.White))
                    {
                        graf.FillPath(brushACFill, path);
                    }
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryAndroid4 "
        /// <summary>
        /// Android4 style: an upright battery that fills from the bottom up, with a narrow terminal
        /// strip above the body. The body and terminal use fixed colors, and only the fill uses the
        /// level color.
        /// </summary>
        private void DrawBatteryAndroid4(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Set the backdrop color
            Color colorBackdrop = Color.FromArgb(68, 64, 68);

            // The body starts two scaled pixels lower to leave room for the tip strip above it,
            // and is that much shorter, so it ends at the bottom of the drawing area.
            Rectangle recOuter = new Rectangle(_LeftScaled, _TopScaled + _ScaleY2, _WidthScaled, _HeightScaled - _ScaleY2);
            // The body is filled and outlined in the same backdrop color, so the pen extends it
            // slightly without a visible edge.
            using (Brush brushFill = new SolidBrush(colorBackdrop))
            {
                graf.FillRectangle(brushFill, recOuter);
            }
            using (Pen penNormal = new Pen(colorBackdrop, _ScaleX1))
            {
                graf.DrawRectangle(penNormal, recOuter);
            }

            // The terminal strip takes the top two units of the area and is inset two units from
            // each side; the +1 width matches the extra pixel the body outline covers on its
            // right.
            Rectangle recTip = new Rectangle(recOuter.Left + _ScaleX2, _TopScaled, recOuter.Width - 2 * _ScaleX2 + 1, _ScaleY2);
            using (Brush brushTip = new SolidBrush(colorBackdrop))
            {
                graf.FillRectangle(brushTip, recTip);
            }

            // Draw the inner bar
            int iBarHeight = recOuter.Height;
            // With a 20-unit area and _ScaleY2 of 2, the body is 18 high; Level 75 gives 18 * 75 /
            // 100 = 13, so the fill covers the lowest 13 units.
            iBarHeight = iBarHeight * Level / 100;
            if (iBarHeight > 0)
            {
                // The level color is chosen only when there is a fill to paint.
                Color colorLevel = colorNormal;
                if (Level < CriticalLevel)
                {
                    colorLevel = colorCritical;
                }
                else if (Level < WarningLevel)
                {
                    colorLevel = colorWarning;
                }

                // Anchoring at the body's bottom makes the fill rise upward; the extra pixel of
                // width covers the outline's right edge.
                Rectangle recInner = new Rectangle(recOuter.Left, recOuter.Bottom - iBarHeight, recOuter.Width + 1, iBarHeight);
                using (Brush brushInner = new SolidBrush(colorLevel))
                {
                    graf.FillRectangle(brushInner, recInner);
                }
            }

            // Draw the Lightning bolt
            if (bShowAC)
            {
                // The bolt area is the body inset by one unit on each side, and the bolt's top and
                // bottom points are pulled in by one more unit.
                Rectangle recAC = new Rectangle(recOuter.Left + _ScaleX1, recOuter.Top + _ScaleY1, recOuter.Width - _ScaleX2, recOuter.Height - _ScaleY2);
                using (GraphicsPath path = new GraphicsPath())
                {
                    Point[] points = new Point[7];
                    points[0] = new Point(recAC.Left + recAC.Width / 3, recAC.Top + _ScaleY1);
                    points[1] = new Point(recAC.Left, recAC.Top + recAC.Height / 2);
                    points[2] = new Point(points[0].X, points[1].Y);
                    points[3] = new Point(points[0].X - _ScaleX1, recAC.Bottom - _ScaleY1);
                    // Unlike in the other styles, the right-hand points reach the full width of
                    // the bolt area.
                    points[4] = new Point(recAC.Left + recAC.Width, points[1].Y);
                    points[5] = new Point(recAC.Left + recAC.Width / 2, points[1].Y);
                    points[6] = new Point(points[4].X, points[0].Y);
                    path.AddLines(points);

                    using (Brush brushACFill = new SolidBrush(Color.White))
                    {
                        graf.FillPath(brushACFill, path);
                    }
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryWindowsMobile "
        /// <summary>
        /// WindowsMobile style: a line-art battery outline with its terminal on the left, then
        /// either a plug symbol when bShowAC is set or up to four vertical level bars, never both.
        /// Everything is drawn with one level-colored pen two units wide.
        /// </summary>
        private void DrawBatteryWindowsMobile(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Set the colors
            Color colorLevel = colorNormal;
            if (Level < CriticalLevel)
            {
                colorLevel = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorLevel = colorWarning;
            }

            // Outer shape
            using (Pen penNormal = new Pen(colorLevel, _ScaleX2))
            {
                // Eight points form one open polyline. It starts at the bottom right, runs left,
                // steps out to the left around the terminal nub and back, and returns along the
                // top to the right edge, so the right side of the outline stays open.
                Point[] pointBorder = new Point[8];
                pointBorder[0] = new Point(_LeftScaled + _WidthScaled, _TopScaled + _HeightScaled - _ScaleY2);
                pointBorder[1] = new Point(_LeftScaled + 2 * _ScaleX2, pointBorder[0].Y);
                pointBorder[2] = new Point(pointBorder[1].X, _TopScaled + _HeightScaled - 2 * _ScaleY2);
                pointBorder[3] = new Point(_LeftScaled + _ScaleX2, pointBorder[2].Y);
                pointBorder[4] = new Point(pointBorder[3].X, _TopScaled + 2 * _ScaleY2);
                pointBorder[5] = new Point(pointBorder[1].X, pointBorder[4].Y);
                pointBorder[6] = new Point(pointBorder[1].X, _TopScaled + _ScaleY2);
                pointBorder[7] = new Point(pointBorder[0].X, pointBorder[6].Y);
                graf.DrawLines(penNormal, pointBorder);

                // Draw the tip
                if (bShowAC)
                {
                    // Draw plug sign
                    Point[] pointTop = new Point[3];
                    // The plug sign sits in the open right-hand part. A line runs from the top
                    // edge down to the vertical middle and then left, and a small six-point shape
                    // is drawn just to its left.
                    pointTop[0] = new Point(_LeftScaled + _WidthScaled - _ScaleX1, _TopScaled);
                    pointTop[1] = new Point(pointTop[0].X, _TopScaled + _HeightScaled / 2);
                    pointTop[2] = new Point(_LeftScaled + _WidthScaled - 4 * _ScaleX1, pointTop[1].Y);
                    // The same pen as the outline is used, so the plug sign also takes the level
                    // color.
                    graf.DrawLines(penNormal, pointTop);
                    Point[] pointPlug = new Point[6];
                    pointPlug[0] = new Point(_LeftScaled + _WidthScaled - 6 * _ScaleX1, _TopScaled + _HeightScaled / 2 - _ScaleY2);
                    pointPlug[1] = new Point(_LeftScaled + _WidthScaled - 4 * _ScaleX1, pointPlug[0].Y);
                    pointPlug[2] = new Point(pointPlug[1].X, pointPlug[1].Y - _ScaleY1);
                    pointPlug[3] = new Point(pointPlug[1].X, _TopScaled + _HeightScaled / 2 + 2 * _ScaleY2);
                    pointPlug[4] = new Point(pointPlug[1].X, pointPlug[3].Y - _ScaleY2);
                    pointPlug[5] = new Point(pointPlug[0].X, pointPlug[4].Y);
                    graf.DrawLines(penNormal, pointPlug);
                }
                else
                {
                    // Draw level lines
                    int iTop = _TopScaled + 2 * _ScaleY2;
                    // The bars span from 2 * _ScaleY2 below the top to the same distance above the
                    // bottom. The first bar sits 3 * _ScaleX2 from the left, and each further bar
                    // is _ScaleX2 + _ScaleX1 to the right of the previous one.
                    int iBottom = _TopScaled + _HeightScaled - 2 * _ScaleY2;
                    int iLeft = _LeftScaled + 3 * _ScaleX2;
                    int iWidth = _ScaleX2 + _ScaleX1;
                    // The thresholds rise in steps of 20, and iLeft advances only when a bar is
                    // drawn, so bars appear left to right without gaps. At scale 1, Level 65 gives
                    // three bars at iLeft, iLeft + 3 and iLeft + 6, and any level under 20 gives
                    // none.
                    if (Level >= 20)
                    {
                        graf.DrawLine(penNormal, iLeft, iBottom, iLeft, iTop);
                    }
                    if (Level >= 40)
                    {
                        iLeft = iLeft + iWidth;
                        graf.DrawLine(penNormal, iLeft, iBottom, iLeft, iTop);
                    }
                    if (Level >= 60)
                    {
                        iLeft = iLeft + iWidth;
                        graf.DrawLine(penNormal, iLeft, iBottom, iLeft, iTop);
                    }
                    if (Level >= 80)
                    {
                        iLeft = iLeft + iWidth;
                        graf.DrawLine(penNormal, iLeft, iBottom, iLeft, iTop);
                    }
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryIOS "
        /// <summary>
        /// iOS style: a horizontal battery laid out like the icon style, but with a black body, an
        /// outlined rather than filled terminal, and a black bolt that shows as a cut-out in the
        /// level fill.
        /// </summary>
        private void DrawBatteryIOS(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            // Default smoothing, as in the icon style, keeps the rectangle edges crisp.
            graf.SmoothingMode = SmoothingMode.Default;

            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Set the color depending on the level
            Color colorLevel = colorNormal;
            if (Level < CriticalLevel)
            {
                colorLevel = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorLevel = colorWarning;
            }

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Draw the outer rectangle
            Rectangle recOuter = new Rectangle(_LeftScaled + _ScaleX1, _TopScaled + _ScaleY1, _WidthScaled - 3 * _ScaleX1, _HeightScaled - 2 * _ScaleY1);
            // The body uses the icon style's geometry: one unit in from the left and top, three
            // units narrower and two shorter than the area.
            using (Brush brushFill = new SolidBrush(Color.Black))
            {
                graf.FillRectangle(brushFill, recOuter);
            }
            using (Pen penNormal = new Pen(colorLevel, _ScaleX1))
            {
                // The outline takes the level color, so the frame signals the state even when the
                // fill is short.
                graf.DrawRectangle(penNormal, recOuter);
            }

            // Draw the tip
            Rectangle recTip = new Rectangle(recOuter.Right, recOuter.Top + _ScaleY2 + _ScaleY1, _ScaleX2, recOuter.Height - 3 * _ScaleY2);
            // The terminal is outlined only and starts at the body's right edge; it begins
            // _ScaleY2 + _ScaleY1 below the body top and is 3 * _ScaleY2 shorter than the body.
            using (Pen penTip = new Pen(colorLevel, _ScaleX1))
            {
                graf.DrawRectangle(penTip, recTip);
            }

            // Draw the inner rectangle
            int iInnerWidth = recOuter.Width - 2 * _ScaleX2;
            // The fill width follows the icon style's formula: usable width times Level, divided
            // by 100 with integer truncation.
            iInnerWidth = iInnerWidth * Level / 100;
            if (iInnerWidth > 0)
            {
                Rectangle recInner = new Rectangle(recOuter.Left + _ScaleX2, recOuter.Top + _ScaleY2, iInnerWidth + 1, recOuter.Height - 2 * _ScaleY2 + 1);
                using (Brush brushInner = new SolidBrush(colorLevel))
                {
                    graf.FillRectangle(brushInner, recInner);
                }
            }

            // Draw the lightning bolt
            if (bShowAC)
            {
                Rectangle recArea = new Rectangle(recOuter.Left + 0 + 3 * _ScaleX1, recOuter.Top + _ScaleY2, recOuter.Width - 6 * _ScaleX1, recOuter.Height - 2 * _ScaleY2);
                using (GraphicsPath path = new GraphicsPath())
                {
                    Point[] points = new Point[7];
                    points[0] = new Point(recArea.Left + recArea.Width / 3, recArea.Top);
                    points[1] = new Point(recArea.Left, recArea.Top + recArea.Height / 2);
                    points[2] = new Point(points[0].X, points[1].Y);
                    points[3] = new Point(points[0].X - _ScaleX1, recArea.Bottom);
                    points[4] = new Point(recArea.Left + recArea.Width - _ScaleX1, points[1].Y);
                    points[5] = new Point(recArea.Left + recArea.Width / 2, points[1].Y);
                    points[6] = new Point(points[4].X, points[0].Y);
                    path.AddLines(points);

                    // The bolt is filled black like the body, so it appears as a gap in the level
                    // fill rather than as a white shape.
                    using (Brush brushACFill = new SolidBrush(Color.Black))
                    {
                        graf.FillPath(brushACFill, path);
                    }
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryPercent "
        /// <summary>
        /// Shows the level as text such as 75%, placed within the area according to TextAlignment.
        /// </summary>
        private void DrawBatteryPercent(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, bool bShowAC, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, ITElement.ElementAlignment TextAlignment)
        {
            SmoothingMode iSaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // The font height and width pass through the scale factor here, while the area is
            // already scaled; the renderer is disposed when the block ends.
            using (VeldeZo.TextRenderPC _TextRender = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int iX = 0;
                int iY = 0;

                // Only the displayed value is clamped to 0 to 100, so Level 130 prints 100% and -5
                // prints 0%; Level itself is left unchanged.
                int iValue = Level;
                if (iValue > 100)
                {
                    iValue = 100;
                }
                if (iValue < 0)
                {
                    iValue = 0;
                }
                string strOut = iValue.ToString() + "%";
                // The measured text size drives all the placement math below.
                Size recText = _TextRender.GetTextSize(graf, strOut);

                // Each case pairs a horizontal rule (left edge, centered or right edge) with a
                // vertical one (top, middle or bottom). An alignment not listed leaves iX and iY
                // at 0, the origin of graf rather than of the area.
                switch (TextAlignment)
                {
                    case ITElement.ElementAlignment.Center:
                        // Centering splits the free space in half: a 60-wide area with 24-wide
                        // text gives iX = _LeftScaled + 18. Text wider than the area gives a
                        // negative offset and starts left of the area.
                        iX = _LeftScaled + (_WidthScaled - recText.Width) / 2;
                        iY = _TopScaled + (_HeightScaled - recText.Height) / 2;
                        break;

                    case ITElement.ElementAlignment.LowerCenter:
                        iX = _LeftScaled + (_WidthScaled - recText.Width) / 2;
                        iY = _TopScaled + _HeightScaled - recText.Height;
                        break;

                    case ITElement.ElementAlignment.LowerLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + _HeightScaled - recText.Height;
                        break;

                    case ITElement.ElementAlignment.LowerRight:
                        iX = _LeftScaled + _WidthScaled - recText.Width;
                        iY = _TopScaled + _HeightScaled - recText.Height;
                        break;

                    case ITElement.ElementAlignment.MiddleLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + (_HeightScaled - recText.Height) / 2;
                        break;

                    case ITElement.ElementAlignment.MiddleRight:
                        iX = _LeftScaled + _WidthScaled - recText.Width;
                        iY = _TopScaled + (_HeightScaled - recText.Height) / 2;
                        break;

                    case ITElement.ElementAlignment.UpperCenter:
                        iX = _LeftScaled + (_WidthScaled - recText.Width) / 2;
                        iY = _TopScaled;
                        break;

                    case ITElement.ElementAlignment.UpperLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled;
                        break;

                    case ITElement.ElementAlignment.UpperRight:
                        iX = _LeftScaled + _WidthScaled - recText.Width;
                        iY = _TopScaled;
                        break;
                }

                // The text is drawn in colorNormal at every level.
                _TextRender.DrawText(graf, strOut, iX, iY, colorNormal, new Rectangle());
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }

            graf.SmoothingMode = iSaveSmoothingMode;
        }
        #endregion

        #region " DrawBatteryCustomImage "
        /// <summary>
        /// Custom-image style: stretches an image file over the whole area, with the optional
        /// background and border. The level is not shown, and the smoothing mode is left as it is.
        /// </summary>
        private void DrawBatteryCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, EvneNex.ITProgramCore Program)
        {
            Rectangle recDrawAll = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            // Paint the drawing area in the background color
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, recDrawAll);
                }
            }

            // Load the custom image
            string strFilename = Program.ConvertPathToITBPath(strCustomImage, false);
            // The path is first converted with false, and the conversion with true is tried only
            // if no file exists at the first result.
            if (!System.IO.File.Exists(strFilename))
            {
                // Try looking in the standard ITbackup folder
                strFilename = Program.ConvertPathToITBPath(strCustomImage, true);
            }

            // Try to draw the custom image
            if (System.IO.File.Exists(strFilename))
            {
                // Together, the existence check and the try mean that a missing file, an
                // unreadable or non-image file, or a drawing failure leaves only the background
                // and border, and the error is discarded.
                try
                {
                    // The bitmap is loaded from disk on every call and disposed right after
                    // drawing, so the file is not held open between calls.
                    using (Image objCustomImage = new Bitmap(strFilename))
                    {
                        // Width and height are given explicitly, so the image is stretched to fill
                        // the area whatever its aspect ratio.
                        graf.DrawImage(objCustomImage, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    }
                }
                catch
                {
                }
            }

            // Draw a border around the battery
            if (iBorderWidthScaled > 0)
            {
                // The border is drawn even when the image could not be loaded.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, recDrawAll);
                }
            }
        }
        #endregion
    }
}
