/*
 * Draws a black status bar with a blue clock, a gray battery showing a blue charge level and a
 * triangular signal icon, over the shared frame. It then subtracts the bar height from the
 * layout's usable height unless the mode is Fullscreen. base.RenderSkin runs first because it
 * resets the height that this method reduces.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
namespace ValsaRio.DisplaySkins
{
    class DisplaySkinAndroid4 : DisplaySkin
    {
        public DisplaySkinAndroid4(EvneNex.PromptLayout.ITPromptLayout Layout, bool DrawFrame)
            :base(Layout, DrawFrame)
        {
        }

        public override void RenderSkin(Graphics graf)
        {
            int iStatusBarHeight = 19;
            int iActionBarHeight = 0;

            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode sOldMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            // The bar spans the full screen width at the top and is 19 design units high, scaled
            // through ScaleY.
            Rectangle rStatus = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(iStatusBarHeight));

            ITGlobalEnums.FullScreenMode fsm = _layout.FullScreenMode.DesignValue;
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified)
                fsm = GlobalCore.Program.FullScreenMode.DesignValue;

            using (Brush bBack = new SolidBrush(Color.Black))
            {
                graf.FillRectangle(bBack, rStatus);
            }

            using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(8), FontStyle.Regular))
            {
                // The time starts 35 scaled units in from the screen's right edge.
                Point pText = new Point(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(35), ScreenDimensions.Top + _ScaleFactor.ScaleY(2));
                using (Brush bFore = new SolidBrush(Color.FromArgb(49, 182, 231)))
                {
                    graf.DrawString("12:00", fText, bFore, pText);
                }
            }


            // The 8 by 10 battery body is 45 units from the right edge.
            Rectangle rBattery = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(45), ScreenDimensions.Top + _ScaleFactor.ScaleY(4), _ScaleFactor.ScaleX(8), _ScaleFactor.ScaleY(10));
            using (Brush bFore = new SolidBrush(Color.FromArgb(66, 65, 66)))
            {
                graf.FillRectangle(bFore, rBattery);
                // Terminal nub above the body. It starts a third of the way across, is a third of
                // the width plus one unit wide, and rises 2 units above the top while overlapping
                // the body by 1.
                graf.FillRectangle(bFore, rBattery.Left + rBattery.Width / 3, rBattery.Top - _ScaleFactor.ScaleY(2), rBattery.Width / 3 + _ScaleFactor.ScaleX(1), _ScaleFactor.ScaleY(3));

                Rectangle rInner = rBattery;
                // The charge fill covers the lower two thirds. With a height of 10, iDelta is 3,
                // so the fill starts 3 down, is 7 high and ends flush with the body's bottom.
                int iDelta = rInner.Height / 3;
                rInner.Height -= iDelta;
                rInner.Y += iDelta;
            using (Brush bInner = new SolidBrush(Color.FromArgb(49, 182, 231)))
                {
                    graf.FillRectangle(bInner, rInner);
                }
            }

            // Signal icon: a right triangle in an 8 by 12 box 58 units from the right edge. The
            // path runs from the bottom left up to the top right, then down the right edge, and
            // closes, so the shape widens toward the right.
            Rectangle rWifi = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(58), ScreenDimensions.Top + _ScaleFactor.ScaleY(3), _ScaleFactor.ScaleX(8), _ScaleFactor.ScaleY(12));
            GraphicsPath gpTriangle = new GraphicsPath();
            gpTriangle.AddLine(rWifi.Left, rWifi.Top + rWifi.Height, rWifi.Left + rWifi.Width, rWifi.Top);
            gpTriangle.AddLine(rWifi.Left + rWifi.Width, rWifi.Top, rWifi.Left + rWifi.Width, rWifi.Top + rWifi.Height);
            gpTriangle.CloseFigure();

            using (Brush bFore = new SolidBrush(Color.FromArgb(66, 65, 66)))
            {
                graf.FillPath(bFore, gpTriangle);
            }


            // Subtracted in unscaled design units; only Fullscreen keeps the full usable height.
            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen)
            {
                _layout.LayoutUsableSize.DesignValue.Height -= iStatusBarHeight;
            }

            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen && iActionBarHeight > 0)
            {
                Rectangle rActionBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(iActionBarHeight));

                using (Brush bBack = new SolidBrush(Color.FromArgb(33, 32, 33)))
                {
                    graf.FillRectangle(bBack, rActionBar);
                }

                using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(11), FontStyle.Bold))
                {
                    Point pText = new Point(ScreenDimensions.Left + _ScaleFactor.ScaleX(12), ScreenDimensions.Top + _ScaleFactor.ScaleY(iStatusBarHeight + 8));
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
