/*
 * Draws a light status bar across the top of the simulated screen, over the shared frame, with a
 * fixed clock text, a battery and a signal icon. It then reduces the layout's usable height by the
 * bar height unless the mode is Fullscreen. base.RenderSkin must run first, since it resets the
 * height this method subtracts from. The icons sit at fixed scaled offsets from the screen's right
 * edge: the time at 48, the PM mark at 14, the battery at 65 and the signal box at 85.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
namespace ValsaRio.DisplaySkins
{
    class DisplaySkinAndroid2 : DisplaySkin
    {
        public DisplaySkinAndroid2(EvneNex.PromptLayout.ITPromptLayout Layout, bool DrawFrame)
            :base(Layout, DrawFrame)
        {
        }

        public override void RenderSkin(Graphics graf)
        {
            // Height in design units. Drawing scales it with ScaleY, while the usable-height
            // subtraction uses it unscaled, to match the design-unit LayoutUsableSize.
            int iStatusBarHeight = 19;
            int iActionBarHeight = 0;

            // Order matters here. The usable height must be reset before it is reduced below. The
            // filled frame also covers the screen, so it has to be drawn before the bar.
            base.RenderSkin(graf);
            RenderOutline(graf);

            // The mode is restored at the end so that later drawing on graf is unaffected.
            SmoothingMode sOldMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rStatus = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(iStatusBarHeight));

            // Same fallback as in CalculateDimensions: the program-wide mode applies only when the
            // layout's mode is Unspecified.
            ITGlobalEnums.FullScreenMode fsm = _layout.FullScreenMode.DesignValue;
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified)
                fsm = GlobalCore.Program.FullScreenMode.DesignValue;

            using (Brush bBack = new SolidBrush(Color.FromArgb(247, 251, 247)))
            {
                graf.FillRectangle(bBack, rStatus);
            }

            using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(8), FontStyle.Bold))
            {
                Point pText = new Point(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(48), ScreenDimensions.Top + _ScaleFactor.ScaleY(2));
                using (Brush bFore = new SolidBrush(Color.Black))
                {
                   graf.DrawString("12:00", fText, bFore, pText);
                }
            }
            // Smaller text placed 14 units in from the right and 4 units lower than the time, so
            // the mark sits beside and below it.
            using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(5), FontStyle.Bold))
            {
                Point pText = new Point(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(14), ScreenDimensions.Top + _ScaleFactor.ScaleY(6));
                using (Brush bFore = new SolidBrush(Color.Black))
                {
                    graf.DrawString("PM", fText, bFore, pText);
                }
            }

            // The 13 by 10 battery body is 65 units from the right edge. The path below rounds its
            // corners with radius 3, and each arc box is twice the radius.
            Rectangle rBattery = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(65), ScreenDimensions.Top + _ScaleFactor.ScaleY(4), _ScaleFactor.ScaleX(13), _ScaleFactor.ScaleY(10));
            GraphicsPath gp = new GraphicsPath();
            {
                int iRadius = _ScaleFactor.ScaleX(3);
                // The arcs run clockwise from the top right. GraphicsPath links each arc to the
                // next with a straight edge, and CloseFigure adds the last edge.
                gp.AddArc(rBattery.Left + rBattery.Width - iRadius * 2, rBattery.Top, iRadius * 2, iRadius * 2, 270, 90);
                gp.AddArc(rBattery.Left + rBattery.Width - iRadius * 2, rBattery.Top + rBattery.Height - iRadius * 2, iRadius * 2, iRadius * 2, 0, 90);
                gp.AddArc(rBattery.Left, rBattery.Top + rBattery.Height - iRadius * 2, iRadius * 2, iRadius * 2, 90, 90);
                gp.AddArc(rBattery.Left, rBattery.Top, iRadius * 2, iRadius * 2, 180, 90);
                gp.CloseFigure();
            }

            using (Brush bFore = new SolidBrush(Color.FromArgb(140, 211, 0)))
            {
                graf.FillPath(bFore, gp);
            }

            using (Pen pFore = new Pen(Color.FromArgb(41, 40, 33), _ScaleFactor.ScaleX(1)))
            {
                graf.DrawPath(pFore, gp);
                // Battery terminal: a one-unit vertical line just left of the body, inset 4 units
                // from its top and bottom.
                graf.DrawLine(pFore, rBattery.Left - _ScaleFactor.ScaleX(1), rBattery.Top + _ScaleFactor.ScaleY(4), rBattery.Left - _ScaleFactor.ScaleX(1), rBattery.Top + rBattery.Height - _ScaleFactor.ScaleY(4));
            }


            //WiFi Signal.
            Rectangle rWifi = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(85), ScreenDimensions.Top + _ScaleFactor.ScaleY(2), _ScaleFactor.ScaleX(14), _ScaleFactor.ScaleY(14));
            // Signal icon background: a 14 by 14 dark box with corners of radius 1.
            GraphicsPath gpOut = new GraphicsPath();
            {
                int iRadius = _ScaleFactor.ScaleX(1);
                gpOut.AddArc(rWifi.Left + rWifi.Width - iRadius * 2, rWifi.Top, iRadius * 2, iRadius * 2, 270, 90);
                gpOut.AddArc(rWifi.Left + rWifi.Width - iRadius * 2, rWifi.Top + rWifi.Height - iRadius * 2, iRadius * 2, iRadius * 2, 0, 90);
                gpOut.AddArc(rWifi.Left, rWifi.Top + rWifi.Height - iRadius * 2, iRadius * 2, iRadius * 2, 90, 90);
                gpOut.AddArc(rWifi.Left, rWifi.Top, iRadius * 2, iRadius * 2, 180, 90);
                gpOut.CloseFigure();
            }

            using (Brush bFore = new SolidBrush(Color.FromArgb(41, 40, 33)))
            {
                graf.FillPath(bFore, gpOut);
            }

        using (Pen pFore = new Pen(Color.White, _ScaleFactor.ScaleX(2)))
            {
                // Two white bars rise from the bottom of the box, at a quarter and at half of its
                // width. The second bar is offset by half the height instead of a quarter, so it
                // stands taller.
                graf.DrawLine(pFore, rWifi.Left + _ScaleFactor.ScaleX(rWifi.Width / 4), rWifi.Top + rWifi.Height - _ScaleFactor.ScaleY(1), rWifi.Left + _ScaleFactor.ScaleX(rWifi.Width / 4), rWifi.Top + rWifi.Height - _ScaleFactor.ScaleY(rWifi.Height / 4));
                graf.DrawLine(pFore, rWifi.Left + _ScaleFactor.ScaleX(rWifi.Width / 2), rWifi.Top + rWifi.Height - _ScaleFactor.ScaleY(1), rWifi.Left + _ScaleFactor.ScaleX(rWifi.Width / 2), rWifi.Top + rWifi.Height - _ScaleFactor.ScaleY(rWifi.Height / 2));
            }
            using (Pen pFore = new Pen(Color.Black, _ScaleFactor.ScaleY(1)))
            {
                // Divider on the bar's last row, one unit above its bottom edge.
                graf.DrawLine(pFore, ScreenDimensions.Left, ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight - 1), ScreenDimensions.Left + ScreenDimensions.Width, ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight - 1));
            }

            // Only Fullscreen keeps the full height. Every other mode, including an Unspecified
            // that survived the fallback, loses 19 design units.
            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen)
            {
                _layout.LayoutUsableSize.DesignValue.Height -= iStatusBarHeight;
            }

            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen && iActionBarHeight > 0)
            {
                Rectangle rActionBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(iActionBarHeight));

                using (Brush bBack = new SolidBrush(Color.FromArgb(156, 154, 156)))
                {
                    graf.FillRectangle(bBack, rActionBar);
                }

                using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(8), FontStyle.Bold))
                {
                    Point pText = new Point(ScreenDimensions.Left + _ScaleFactor.ScaleX(6), ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight + 2));
                    using (Brush bFore = new SolidBrush(Color.White))
                    {
                        graf.DrawString(PromptName, fText, bFore, pText);
                    }
                }
            }

            graf.SmoothingMode = sOldMode;
        }
    }
}
