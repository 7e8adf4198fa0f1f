/*
 * Draws a status bar in the layout's own color, with a white clock, a battery and a fan-shaped
 * signal icon, over the shared frame. It then subtracts the bar height from the layout's usable
 * height unless the mode is Fullscreen, which relies on base.RenderSkin having reset that height
 * first.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
namespace ValsaRio.DisplaySkins
{
    class DisplaySkinAndroid5 : DisplaySkin
    {
        public DisplaySkinAndroid5(EvneNex.PromptLayout.ITPromptLayout Layout, bool DrawFrame)
            :base(Layout, DrawFrame)
        {
        }

        public override void RenderSkin(Graphics graf)
        {
            int iStatusBarHeight = 19;

            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode sOldMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rStatus = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(iStatusBarHeight));

            ITGlobalEnums.FullScreenMode fsm = _layout.FullScreenMode.DesignValue;
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified)
                fsm = GlobalCore.Program.FullScreenMode.DesignValue;

            // The design color is used normally; while the simulator is active, the layout's
            // running color replaces it.
            Color cBack = _layout.StatusBarColor.DesignValue;
            if (GlobalCore.MainForm.IsSimulatorActive())
                cBack = _layout.StatusBarColor.RunningValue;

            Color cFore = Color.White;

            using (Brush bBack = new SolidBrush(cBack))
            {
                graf.FillRectangle(bBack, rStatus);
            }

            using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(8), FontStyle.Regular))
            {
                Point pText = new Point(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(35), ScreenDimensions.Top + _ScaleFactor.ScaleY(3));
                using (Brush bFore = new SolidBrush(cFore))
                {
                    graf.DrawString("12:00", fText, bFore, pText);
                }
            }

            // Antialiasing is off for the battery so its rectangles get hard pixel edges, then
            // back on for the curved signal wedge.
            graf.SmoothingMode = SmoothingMode.None;


            Rectangle rBattery = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(45), ScreenDimensions.Top + _ScaleFactor.ScaleY(5), _ScaleFactor.ScaleX(8), _ScaleFactor.ScaleY(10));
            using (Brush bFore = new SolidBrush(Color.FromArgb(66, 65, 66)))
            {
                graf.FillRectangle(bFore, rBattery);
                // The nub starts a third of the way across the body and is a third of the width
                // plus 2 units wide. It rises 2 units above the top and overlaps the body by 1.
                graf.FillRectangle(bFore, rBattery.Left + rBattery.Width / 3, rBattery.Top - _ScaleFactor.ScaleY(2), rBattery.Width / 3 + _ScaleFactor.ScaleX(2), _ScaleFactor.ScaleY(3));

                Rectangle rInner = rBattery;
                // White charge fill over the lower two thirds. A height of 10 gives iDelta 3, so
                // the fill starts 3 down and is 7 high.
                int iDelta = rInner.Height / 3;
                rInner.Height -= iDelta;
                rInner.Y += iDelta;
                using (Brush bWhite = new SolidBrush(cFore))
                {
                    graf.FillRectangle(bWhite, rInner);
                }
            }

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rSignal = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(64), ScreenDimensions.Top + _ScaleFactor.ScaleY(3), _ScaleFactor.ScaleX(16), _ScaleFactor.ScaleY(24));
            using (Brush bFore = new SolidBrush(cFore))
            {
                // A 60-degree wedge from 240 to 300 degrees, measured clockwise from the x axis
                // with y pointing down. It opens upward from the centre of the 16 by 24 box, which
                // is 8 across and 12 down.
                graf.FillPie(bFore, rSignal, 240.0f, 60.0f);
            }

            // Only Fullscreen keeps the full usable height; other modes lose 19 design units.
            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen)
            {
                _layout.LayoutUsableSize.DesignValue.Height -= iStatusBarHeight;
            }
            graf.SmoothingMode = sOldMode;
        }
    }
}
