/*
 * Draws a 20-unit status bar in the layout's status bar color, with a centred clock, a battery at
 * the right and five signal dots at the left. The text and icon color is chosen for contrast with
 * the bar. It then subtracts the bar height from the usable height unless the mode is Fullscreen,
 * with base.RenderSkin run first to reset that height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
namespace ValsaRio.DisplaySkins
{
    class DisplaySkinIOS8 : DisplaySkin
    {
        public DisplaySkinIOS8(EvneNex.PromptLayout.ITPromptLayout Layout, bool DrawFrame)
            :base(Layout, DrawFrame)
        {
        }

        public override void RenderSkin(Graphics graf)
        {
            int iStatusBarHeight = 20;

            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode sOldMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rStatus = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(iStatusBarHeight));

            ITGlobalEnums.FullScreenMode fsm = _layout.FullScreenMode.DesignValue;
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified)
                fsm = GlobalCore.Program.FullScreenMode.DesignValue;

            // The design color is used normally, and the running color while the simulator is
            // active.
            Color cBack = _layout.StatusBarColor.DesignValue;
            if (GlobalCore.MainForm.IsSimulatorActive())
                cBack = _layout.StatusBarColor.RunningValue;

            Color cFore = Color.White;
            // Bars with a brightness of 0.5 or more get black text and icons, darker ones white:
            // pure white (1.0) gives black, pure black (0) gives white.
            if (cBack.GetBrightness() >= .5)
                cFore = Color.Black;

            using (Brush bBack = new SolidBrush(cBack))
            {
                graf.FillRectangle(bBack, rStatus);
            }

            using (Font fText = new Font("Tahoma", _ScaleFactor.ScaleY(7), FontStyle.Regular))
            {
                using (Brush bFore = new SolidBrush(cFore))
                {
                    string sText = "12:00 PM";
                    SizeF sMeasure = graf.MeasureString(sText, fText);
                    // Centres the text by its measured width. On a 320-wide screen with text 50
                    // wide, x is Left + 135.
                    Point pText = new Point(ScreenDimensions.Left + (ScreenDimensions.Width - (int)sMeasure.Width) / 2, ScreenDimensions.Top + _ScaleFactor.ScaleY(5));
                    graf.DrawString(sText, fText, bFore, pText);
                }
            }

            graf.SmoothingMode = SmoothingMode.None;


            // A 15 by 8 outline, 18 units from the right edge, drawn with a one-pixel pen whose
            // width is not scaled.
            Rectangle rBattery = new Rectangle(ScreenDimensions.Left + ScreenDimensions.Width - _ScaleFactor.ScaleX(18), ScreenDimensions.Top + _ScaleFactor.ScaleY(6), _ScaleFactor.ScaleX(15), _ScaleFactor.ScaleY(8));
            using (Pen pFore = new Pen(cFore))
            {
                graf.DrawRectangle(pFore, rBattery);
            }

            // The fill is inset 2 from the top left and is 3 smaller than the body. DrawRectangle
            // covers Width+1 pixels, so with insets of 2 and 3 this leaves a one-pixel gap inside
            // the outline on every side.
            Rectangle rInner = new Rectangle(rBattery.Left + _ScaleFactor.ScaleX(2), rBattery.Top + _ScaleFactor.ScaleY(2), rBattery.Width - _ScaleFactor.ScaleX(3), rBattery.Height - _ScaleFactor.ScaleY(3));
            using (Brush bFore = new SolidBrush(cFore))
            {
                graf.FillRectangle(bFore, rInner);
                // Terminal just outside the right edge, starting a quarter of the way down, half
                // the body height tall and 2 units wide.
                graf.FillRectangle(bFore, rBattery.Right, rBattery.Top + rBattery.Height / 4, _ScaleFactor.ScaleX(2), rBattery.Height / 2);
            }

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rSignal = new Rectangle(ScreenDimensions.Left + _ScaleFactor.ScaleX(1), ScreenDimensions.Top + _ScaleFactor.ScaleY(7), _ScaleFactor.ScaleX(6), _ScaleFactor.ScaleY(6));

            using (Brush bFore = new SolidBrush(cFore))
            {
                // Five 6-unit dots, each shifted by its width plus 1. When scaling leaves these
                // values unchanged, their left edges fall at 1, 8, 15, 22 and 29 units from the
                // screen's left edge.
                for (int i = 0; i < 5; i++)
                {
                    graf.FillEllipse(bFore, rSignal);
                    rSignal.Offset(rSignal.Width + _ScaleFactor.ScaleX(1), 0);
                }
            }

            // Only Fullscreen keeps the full usable height; other modes lose 20 design units.
            if (fsm != ITGlobalEnums.FullScreenMode.Fullscreen)
            {
                _layout.LayoutUsableSize.DesignValue.Height -= iStatusBarHeight;
            }
            graf.SmoothingMode = sOldMode;
        }

    }
}
