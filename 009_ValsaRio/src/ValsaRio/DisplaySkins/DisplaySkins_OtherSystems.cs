/*
 * Draws the system bars of four handheld-device skins over a layout preview: a title bar along the
 * top of ScreenDimensions and a task or soft-key bar along its bottom. Each RenderSkin lets the
 * base skin and RenderOutline draw first, then switches the Graphics to its own smoothing mode and
 * restores the caller's mode at the end. The full-screen mode comes from the layout, or from the
 * program-wide setting when the layout leaves it Unspecified. Fullscreen draws no bars,
 * Unspecified and DisabledBars draw both, and any other mode draws only the title bar. Every bar
 * drawn also subtracts its unscaled device height from the layout's shared LayoutUsableSize design
 * height, while the drawn rectangles use heights passed through _ScaleFactor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ValsaRio.Properties;
using EvneNex.PromptLayout;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.DisplaySkins
{
    /// <summary>
    /// Blue skin whose bars are filled with a horizontal gradient that is lightest in the middle,
    /// with etched edge lines, a flag icon and the prompt name in the title bar, and a hatched logo
    /// box centred in the bottom bar.
    /// </summary>
    class DisplaySkinWM5 : DisplaySkin
    {
        public DisplaySkinWM5(ITPromptLayout Layout, bool DrawFrame) : base(Layout, DrawFrame) { }

        /// <summary>
        /// Paints on top of whatever the base skin and outline drew, in a fixed order: title bar
        /// fill, flag, separator, edge lines, text, then the bottom bar fill, edge lines and logo.
        /// </summary>
        public override void RenderSkin(Graphics graf)
        {
            // Base colour; every lighter tint below comes from ControlPaint.Light of it, so
            // changing this value recolours the whole skin.
            Color cMain = Color.FromArgb(34, 130, 206);

            // The base skin and outline go first so the bars painted afterwards cover anything
            // they left in the bar areas.
            base.RenderSkin(graf);
            RenderOutline(graf);

            // The Graphics belongs to the caller, so its smoothing mode is saved here and put back
            // at the end of the method.
            SmoothingMode SaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            // When the program-wide setting is also Unspecified, XFSMode stays Unspecified, and
            // the bottom-bar test below then treats it the same as DisabledBars.
            FullScreenMode XFSMode;
            XFSMode = _layout.FullScreenMode.DesignValue;       // Local variable to local layout display mode
            if(XFSMode == FullScreenMode.Unspecified)      // If set to "notset"...
                XFSMode = GlobalCore.Program.FullScreenMode.DesignValue;    // use App-Wide dispay mode setting

            // Draw TITLE BAR here
            if (XFSMode != FullScreenMode.Fullscreen)       // If NOT set to fullscreen...
            {
                // Reduces the layout's usable design height by the raw device caption height, not
                // the scaled one drawn below. The reduction happens on every call that reaches
                // this block.
                if (XFSMode != FullScreenMode.Fullscreen)                                   // If NOT set to fullscreen...
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight;

                Rectangle rectTitleBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight));          // Title bar rectangle

                // Draw gradient fillrectangle
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectTitleBar, cMain, ControlPaint.Light(cMain), 0.0F))
                {
                    // A bell shape with focus 0.5 puts the end colour at the centre, so the bar
                    // runs cMain at both side edges to the light tint in the middle.
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    graf.FillRectangle(linearGradientBrush, rectTitleBar);  // Draw gradient 
                }

                // The flag sits 3 scaled units in from the left and 2 down. If ScaleY returned its
                // input and the caption height were 26, the icon would be 22 by 22.
                int x = ScreenDimensions.Left + _ScaleFactor.ScaleX(3);
                int y = ScreenDimensions.Top + _ScaleFactor.ScaleY(2);
                // flW and flH hold the same value, so the flag is always square; DrawImage takes
                // width before height, so flH is passed as the width.
                int flW = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight) - _ScaleFactor.ScaleY(4);
                int flH = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight) - _ScaleFactor.ScaleY(4);

                graf.DrawImage(Resources.Windows_Mobile_Flag, x, y, flH, flW);

                // Draw highlighted vertical line
                Point ptVert1 = new Point(x + flH + _ScaleFactor.ScaleX(2), ScreenDimensions.Top);
                // The separator stands 2 scaled units right of the flag's right edge and stops one
                // scaled unit above the bar's bottom. Its gradient runs from the light tint at
                // both ends to white in the middle.
                Point ptVert2 = new Point(x + flH + _ScaleFactor.ScaleX(2), ScreenDimensions.Top + _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight) - _ScaleFactor.ScaleY(1));

                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ptVert1, ptVert2, ControlPaint.Light(cMain), Color.White))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    using (Pen penLine = new Pen(linearGradientBrush, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawLine(penLine, ptVert1, ptVert2);
                    }
                }

                // Draw highlighted & shaded bottom and top lines of title bar
                Point ptHorz1 = new Point(ScreenDimensions.Left, rectTitleBar.Bottom - _ScaleFactor.ScaleY(1));
                // Highlight line one scaled unit above the title bar's bottom edge: cMain at the
                // sides, white at the centre.
                Point ptHorz2 = new Point(ScreenDimensions.Right, rectTitleBar.Bottom - _ScaleFactor.ScaleY(1));

                using(LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ptHorz1, ptHorz2, cMain, Color.White))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    using (Pen penLine = new Pen(linearGradientBrush, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawLine(penLine, ptHorz1, ptHorz2);
                    }
                }

                // Shade line one scaled unit below the title bar's top edge, fading from cMain at
                // the sides to black at the centre.
                ptHorz1 = new Point(ScreenDimensions.Left, rectTitleBar.Top + _ScaleFactor.ScaleY(1));
                ptHorz2 = new Point(ScreenDimensions.Right, rectTitleBar.Top + _ScaleFactor.ScaleY(1));

                using(LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ptHorz1, ptHorz2, cMain, Color.Black))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    using (Pen penLine = new Pen(linearGradientBrush, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawLine(penLine, ptHorz1, ptHorz2);
                    }
                }

                // Write PromptName
                using (Font fontText = new Font("Tahoma", _ScaleFactor.ScaleY(10), FontStyle.Bold))
                {
                    // Text starts 6 scaled units right of the flag, leaving 4 units of clearance
                    // past the separator. The font size is a scaled 10 in points.
                    Point pt = new Point(x + flH + _ScaleFactor.ScaleX(6), ScreenDimensions.Top + _ScaleFactor.ScaleY(4));
                    using (Brush solidBrush = new SolidBrush(Color.White))
                    {
                        graf.DrawString(PromptName, fontText, solidBrush, pt);
                    }
                }
            }

            // Draw TASK BAR here; or not, depending on path or fullscreen mode
            if (XFSMode == FullScreenMode.Unspecified || XFSMode == FullScreenMode.DisabledBars)           // if fullscreen mode not set (meaning no setting has been loaded and it's current layout is in app mode), or the disabled bars mode is selected...     
            {
                // Takes the raw device taskbar height off the usable design height, in addition to
                // any caption height already subtracted above.
                if (XFSMode != FullScreenMode.Fullscreen)   // If NOT full screen
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight;

                // Anchored to the bottom of ScreenDimensions. The bar's height is taken from
                // DeviceCaptionHeight, so it draws the same height as the title bar.
                Rectangle rectTaskBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight));     // TaskBar rectangle

                // Draw gradient fillrectangle
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectTaskBar, cMain, ControlPaint.Light(cMain), 0.0F))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    graf.FillRectangle(linearGradientBrush, rectTaskBar);
                }

                // Draw highlighted & shaded bottom and top lines of task bar
                Point ptHorz1 = new Point(ScreenDimensions.Left, rectTaskBar.Top + _ScaleFactor.ScaleY(1));
                // Here the top edge gets the white-centred highlight and the bottom edge the
                // black-centred shade, the reverse of the title bar.
                Point ptHorz2 = new Point(ScreenDimensions.Right, rectTaskBar.Top + _ScaleFactor.ScaleY(1));

                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ptHorz1, ptHorz2, cMain, Color.White))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    using (Pen penLine = new Pen(linearGradientBrush, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawLine(penLine, ptHorz1, ptHorz2);
                    }
                }

                // Shade line one scaled unit above the bottom of the bar.
                ptHorz1 = new Point(ScreenDimensions.Left, rectTaskBar.Bottom - _ScaleFactor.ScaleY(1));
                ptHorz2 = new Point(ScreenDimensions.Right, rectTaskBar.Bottom - _ScaleFactor.ScaleY(1));

                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ptHorz1, ptHorz2, cMain, Color.Black))
                {
                    linearGradientBrush.SetSigmaBellShape(.5F, 1F);
                    using(Pen penLine = new Pen(linearGradientBrush, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawLine(penLine, ptHorz1, ptHorz2);
                    }
                }

                // Draw Logo
                Rectangle rectLogo = new Rectangle(rectTaskBar.Left + (rectTaskBar.Width / 2) - _ScaleFactor.ScaleX(8), rectTaskBar.Top + _ScaleFactor.ScaleX(6), _ScaleFactor.ScaleX(15), _ScaleFactor.ScaleY(11));

                // Draw smaller rectangle
                using(GraphicsPath path = new GraphicsPath())
                {
                    // The logo box is centred horizontally: with a bar 240 wide starting at 0, it
                    // spans from 112 to 127, and it starts 6 scaled units below the bar top. The
                    // four segments trace its outline clockwise from the top-left corner.
                    path.AddLine(rectLogo.Left, rectLogo.Top, rectLogo.Right, rectLogo.Top);
                    path.AddLine(rectLogo.Right, rectLogo.Top, rectLogo.Right, rectLogo.Bottom);
                    path.AddLine(rectLogo.Right, rectLogo.Bottom, rectLogo.Left, rectLogo.Bottom);
                    path.AddLine(rectLogo.Left, rectLogo.Bottom, rectLogo.Left, rectLogo.Top);
                    path.CloseFigure();

                    // The outline pen is 2 scaled units wide, twice the width of the hatch lines
                    // below.
                    using(Pen penLogo = new Pen(Color.White, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawPath(penLogo, path);
                    }
                }

                // Draw Cross Hatch
                using(Pen penLogo = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    // Two horizontal lines at 4 and 7 scaled units split the 11-unit box into rows
                    // of 4, 3 and 4.
                    graf.DrawLine(penLogo, rectLogo.Left, rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Right, rectLogo.Top + _ScaleFactor.ScaleY(4));
                    graf.DrawLine(penLogo, rectLogo.Left, rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Right, rectLogo.Top + _ScaleFactor.ScaleY(7));

                    // The top row is divided by verticals at 3, 6, 9 and 12 scaled units from the
                    // left edge.
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(4));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(6), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(6), rectLogo.Top + _ScaleFactor.ScaleY(4));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(9), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(9), rectLogo.Top + _ScaleFactor.ScaleY(4));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(4));

                    // The middle row's verticals sit one unit further right, at 4, 7 and 10, so
                    // they stagger against the top row.
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(4), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(4), rectLogo.Top + _ScaleFactor.ScaleY(7));    // Restart cross-hatch
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(7), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(7), rectLogo.Top + _ScaleFactor.ScaleY(7));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(10), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(10), rectLogo.Top + _ScaleFactor.ScaleY(7));

                    // The bottom row gets only two verticals, at 3 and 12, matching the outer ones
                    // of the top row.
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(10));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(10));
                }
            }
            // Puts back the smoothing mode saved at the start. The method has no early return, so
            // this line is reached on every call.
            graf.SmoothingMode = SaveSmoothingMode;
        }
    }

    /// <summary>
    /// Windows Mobile 6 skin: a dark glossy title bar with the flag and the prompt name, and a dark
    /// soft-key bar at the bottom, drawn in the same modes as the Windows Mobile 5 skin.
    /// </summary>
    class DisplaySkinWM6 : DisplaySkin
    {
        public DisplaySkinWM6(ITPromptLayout Layout, bool DrawFrame) : base(Layout, DrawFrame) { }

        /// <summary>
        /// Reads both device bar heights once and uses the same raw values both for the
        /// usable-height reduction and, scaled, for the rectangles.
        /// </summary>
        public override void RenderSkin(Graphics graf)
        {
            // Dark navy base colour; RenderGlossyBar derives its light and dark shades from it.
            Color cMain = Color.FromArgb(24, 48, 96);

            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode SaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            FullScreenMode XFSMode;
            XFSMode = _layout.FullScreenMode.DesignValue;       // Local variable to local layout display mode
            if (XFSMode == FullScreenMode.Unspecified)     // If set to "notset"...
                XFSMode = GlobalCore.Program.FullScreenMode.DesignValue;    // use App-Wide dispay mode setting

            // These raw device heights are in unscaled units; every drawn size passes them through
            // _ScaleFactor.ScaleY first.
            int iCaptionHeight = GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight;
            int iTaskbarHeight = GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight;

            // Draw TITLE BAR here
            if (XFSMode != FullScreenMode.Fullscreen)
            {
                // Subtracted on every call that reaches this block, so repeated renders keep
                // lowering the same layout field.
                _layout.LayoutUsableSize.DesignValue.Height -= iCaptionHeight;

                Rectangle rectTitleBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(iCaptionHeight));
                RenderGlossyBar(graf, rectTitleBar, cMain);

                // Same square flag placement and sizing as the version 5 skin, over a glossy bar
                // instead of a gradient.
                int x = ScreenDimensions.Left + _ScaleFactor.ScaleX(3);
                int y = ScreenDimensions.Top + _ScaleFactor.ScaleY(2);
                int flW = _ScaleFactor.ScaleY(iCaptionHeight) - _ScaleFactor.ScaleY(4);
                int flH = _ScaleFactor.ScaleY(iCaptionHeight) - _ScaleFactor.ScaleY(4);

                graf.DrawImage(Resources.Windows_Mobile_Flag, x, y, flH, flW);

                // Write PromptName
                using (Font fontText = new Font("Tahoma", _ScaleFactor.ScaleY(10), FontStyle.Bold))
                {
                    // The prompt name starts 6 scaled units right of the flag, with no separator
                    // line drawn between them.
                    Point pt = new Point(x + flH + _ScaleFactor.ScaleX(6), ScreenDimensions.Top + _ScaleFactor.ScaleY(4));
                    using (Brush solidBrush = new SolidBrush(Color.White))
                    {
                        graf.DrawString(PromptName, fontText, solidBrush, pt);
                    }
                }
            }

            // Draw SOFT-KEY BAR here
            if (XFSMode == FullScreenMode.Unspecified || XFSMode == FullScreenMode.DisabledBars)
            {
                // Unlike the version 5 skin, this bar's rectangle uses the taskbar height, the
                // same height that is subtracted here.
                _layout.LayoutUsableSize.DesignValue.Height -= iTaskbarHeight;

                Rectangle rectTaskBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(iTaskbarHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(iTaskbarHeight));
                RenderGlossyBar(graf, rectTaskBar, cMain);

                // The two soft keys are split by a thin light line in the middle of the bar.
                using (Pen penLine = new Pen(ControlPaint.Light(cMain), _ScaleFactor.ScaleX(1)))
                {
                    // xMid is integer-divided: a bar 241 wide starting at 0 gives 120. The divider
                    // stops 3 scaled units short of the bar's top and bottom edges.
                    int xMid = rectTaskBar.Left + rectTaskBar.Width / 2;
                    graf.DrawLine(penLine, xMid, rectTaskBar.Top + _ScaleFactor.ScaleY(3), xMid, rectTaskBar.Bottom - _ScaleFactor.ScaleY(3));
                }
            }

            graf.SmoothingMode = SaveSmoothingMode;
        }

        /// <summary>
        /// The upper half fades from a light tint of the colour into it, the lower half is the plain
        /// colour, which gives the glossy look of the version 6 bars.
        /// </summary>
        private void RenderGlossyBar(Graphics graf, Rectangle rectBar, Color cMain)
        {
            // When the height is 1 or less, the top half would be 0 high, and the
            // LinearGradientBrush constructor throws for an empty rectangle, so nothing is drawn
            // at all.
            if (rectBar.Width <= 0 || rectBar.Height <= 1)
                return;

            // Integer halving gives the extra pixel to the bottom part: a height of 25 gives a top
            // of 12 and a bottom of 13 that starts where the top ends.
            Rectangle rectTop = new Rectangle(rectBar.Left, rectBar.Top, rectBar.Width, rectBar.Height / 2);
            Rectangle rectBottom = new Rectangle(rectBar.Left, rectTop.Bottom, rectBar.Width, rectBar.Height - rectTop.Height);

            // An angle of 90 degrees makes the gradient run vertically, from the light tint at the
            // top edge to cMain at the middle of the bar.
            using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectTop, ControlPaint.Light(cMain), cMain, 90.0F))
            {
                graf.FillRectangle(linearGradientBrush, rectTop);
            }
            // The lower half is filled with ControlPaint.Dark of the colour, darker than where the
            // upper fade ends, so the two halves meet with a visible step.
            using (SolidBrush solidBrush = new SolidBrush(ControlPaint.Dark(cMain)))
            {
                graf.FillRectangle(solidBrush, rectBottom);
            }
        }
    }

    /// <summary>
    /// Black skin with a plain black title bar carrying the prompt name, and a two-part glossy
    /// black bottom bar with a ringed flag at the left and a ringed, hatched logo box in the
    /// centre.
    /// </summary>
    class DisplaySkinWEH : DisplaySkin
    {
        public DisplaySkinWEH(ITPromptLayout Layout, bool DrawFrame) : base(Layout, DrawFrame) { }

        /// <summary>
        /// Uses the same mode resolution and usable-height reductions as the other skins; only the
        /// drawing inside each bar differs.
        /// </summary>
        public override void RenderSkin(Graphics graf)
        {
            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode SaveSmoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            FullScreenMode XFSMode;
            XFSMode = _layout.FullScreenMode.DesignValue;       // Local variable to local layout display mode
            if(XFSMode == FullScreenMode.Unspecified)      // If set to "notset"...
                XFSMode = GlobalCore.Program.FullScreenMode.DesignValue;    // use App-Wide dispay mode setting

            // Draw TITLE BAR here
            if (XFSMode != FullScreenMode.Fullscreen)
            {
                if (XFSMode != FullScreenMode.Fullscreen)
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight;

                // Filled solid black with no edge lines, and the text is drawn straight on it.
                Rectangle rectTitleBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight));

                using(SolidBrush solidBrush = new SolidBrush(Color.Black))
                {
                    graf.FillRectangle(solidBrush, rectTitleBar);
                }

                // Write PromptName
                using (Font fontText = new Font("Tahoma", _ScaleFactor.ScaleY(10), FontStyle.Bold))
                {
                    // With no flag in this title bar, the text starts 2 scaled units from the left
                    // edge and 1 down.
                    Point pt = new Point(ScreenDimensions.Left + _ScaleFactor.ScaleX(2), ScreenDimensions.Top + _ScaleFactor.ScaleY(1));
                    using (Brush solidBrush = new SolidBrush(Color.White))
                    {
                        graf.DrawString(PromptName, fontText, solidBrush, pt);
                    }
                }
            }

            // Draw TASK BAR here
            if(XFSMode == FullScreenMode.Unspecified || XFSMode == FullScreenMode.DisabledBars)
            {
                if (XFSMode != FullScreenMode.Fullscreen)
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight;

                // Kept for the logo position below; the fills are done with the two overlapping
                // part rectangles.
                Rectangle rectTaskBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight));

                // If ScaleY returned its input, a taskbar height of 26 and a screen bottom of 320
                // would give a top part from 294 with height 14, ending at 308.
                Rectangle rectTop = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight), ScreenDimensions.Width, (_ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight + 2) / 2));

                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectTop, ControlPaint.Light(Color.Black), Color.Black, 90.0F))
                {
                    graf.FillRectangle(linearGradientBrush, rectTop);
                }

                // With the same numbers, the bottom part starts at 320 - 2 - 13 = 305 with height
                // 15, reaching 320. It overlaps the gradient by 3 units and is drawn after it, so
                // black covers the end of the fade.
                Rectangle rectBottom = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(2) - (_ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) / 2), ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight + 4) / 2);

                using (SolidBrush solidBrush = new SolidBrush(Color.Black))
                {
                    graf.FillRectangle(solidBrush, rectBottom);
                }

                // The flag starts 3 scaled units below the bar top and is the bar height minus 4
                // tall, so with identity scaling it ends one unit above the bottom.
                int x = ScreenDimensions.Left + _ScaleFactor.ScaleX(3);
                int y = ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) + _ScaleFactor.ScaleY(3);
                int flW = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) - _ScaleFactor.ScaleY(4);
                int flH = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) - _ScaleFactor.ScaleY(4);

                graf.DrawImage(Resources.Windows_EH_Flag, x, y, flH, flW);

                // Draw white outline elipse on flag logo
                using(Pen penFlag = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    // The ring uses the flag's own origin and is one scaled unit smaller in each
                    // direction, so it stays inside the icon's bounds.
                    graf.DrawEllipse(penFlag, x, y, flH - _ScaleFactor.ScaleX(1), flW - _ScaleFactor.ScaleX(1));
                }

                // A light grey line one scaled unit below the bar top, stopping one unit short of
                // the right edge.
                using (Pen penLine = new Pen(Color.LightGray, _ScaleFactor.ScaleX(1)))
                {
                    Point pt1 = new Point(ScreenDimensions.Left, rectTop.Top + _ScaleFactor.ScaleX(1));
                    Point pt2 = new Point(ScreenDimensions.Right - _ScaleFactor.ScaleX(1), rectTop.Top + _ScaleFactor.ScaleX(1));
                    graf.DrawLine(penLine, pt1, pt2);
                }

                // A black line on the bar's top row, directly above the grey one, so the two
                // together form a dark-then-light edge.
                using (Pen penLine = new Pen(Color.Black, _ScaleFactor.ScaleX(1)))
                {
                    Point pt1 = new Point(ScreenDimensions.Left, rectTop.Top );
                    Point pt2 = new Point(ScreenDimensions.Right - _ScaleFactor.ScaleX(1), rectTop.Top );
                    graf.DrawLine(penLine, pt1, pt2);
                }

                // Draw cross-hatch
                Rectangle rectLogo = new Rectangle(rectTaskBar.Left + (rectTaskBar.Width / 2) - _ScaleFactor.ScaleX(8), rectTaskBar.Top + _ScaleFactor.ScaleX(12), _ScaleFactor.ScaleX(15), _ScaleFactor.ScaleY(11));

                // Same outline and staggered hatch as the version 5 logo, but the box starts 12
                // scaled units below the bar top instead of 6.
                using(GraphicsPath path = new GraphicsPath())
                {
                    path.AddLine(rectLogo.Left, rectLogo.Top, rectLogo.Right, rectLogo.Top);
                    path.AddLine(rectLogo.Right, rectLogo.Top, rectLogo.Right, rectLogo.Bottom);
                    path.AddLine(rectLogo.Right, rectLogo.Bottom, rectLogo.Left, rectLogo.Bottom);
                    path.AddLine(rectLogo.Left, rectLogo.Bottom, rectLogo.Left, rectLogo.Top);
                    path.CloseFigure();

                    using (Pen penLogo = new Pen(Color.White, _ScaleFactor.ScaleX(2)))
                    {
                        graf.DrawPath(penLogo, path);
                    }
                }

                // Hatch offsets match the version 5 logo: rows split at 4 and 7, then verticals at
                // 3/6/9/12, 4/7/10 and 3/12.
                using(Pen penLogo = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    graf.DrawLine(penLogo, rectLogo.Left, rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Right, rectLogo.Top + _ScaleFactor.ScaleY(4));
                    graf.DrawLine(penLogo, rectLogo.Left, rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Right, rectLogo.Top + _ScaleFactor.ScaleY(7));

                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(4)); 
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(6), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(6), rectLogo.Top + _ScaleFactor.ScaleY(4)); 
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(9), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(9), rectLogo.Top + _ScaleFactor.ScaleY(4)); 
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(4)); 

                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(4), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(4), rectLogo.Top + _ScaleFactor.ScaleY(7));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(7), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(7), rectLogo.Top + _ScaleFactor.ScaleY(7));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(10), rectLogo.Top + _ScaleFactor.ScaleY(4), rectLogo.Left + _ScaleFactor.ScaleX(10), rectLogo.Top + _ScaleFactor.ScaleY(7));

                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Left + _ScaleFactor.ScaleX(3), rectLogo.Top + _ScaleFactor.ScaleY(10));
                    graf.DrawLine(penLogo, rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(7), rectLogo.Left + _ScaleFactor.ScaleX(12), rectLogo.Top + _ScaleFactor.ScaleY(10));
                }

                // The ellipse is wider and taller than the logo box and centred near it: the box
                // spans 12 to 23 below the bar top, the ring 3 to 32, so it draws a ring around
                // the hatch.
                Rectangle rectWXHLogo = new Rectangle(rectTaskBar.Left + (rectTaskBar.Width / 2) - _ScaleFactor.ScaleX(15), rectTaskBar.Top + _ScaleFactor.ScaleX(3), _ScaleFactor.ScaleX(28), _ScaleFactor.ScaleY(29));

                using(Pen penLogo = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    graf.DrawEllipse(penLogo, rectWXHLogo);
                }
            }
            graf.SmoothingMode = SaveSmoothingMode;
        }
    }

    /// <summary>
    /// Flat skin with a solid blue title bar carrying shadowed text, and a light grey taskbar with
    /// a flag, an etched separator and a white top edge.
    /// </summary>
    class DisplaySkinWCE : DisplaySkin
    {
        public DisplaySkinWCE(ITPromptLayout Layout, bool DrawFrame) : base(Layout, DrawFrame) { }

        /// <summary>
        /// Draws with default smoothing rather than anti-aliasing, so the one-unit lines land on
        /// whole pixels and stay sharp.
        /// </summary>
        public override void RenderSkin(Graphics graf)
        {
            base.RenderSkin(graf);
            RenderOutline(graf);

            SmoothingMode SaveSmoothingMode = graf.SmoothingMode;
            // Default smoothing is used here instead of the AntiAlias mode used by the other
            // skins.
            graf.SmoothingMode = SmoothingMode.Default;

            FullScreenMode XFSMode;
            XFSMode = _layout.FullScreenMode.DesignValue;       // Local variable to local layout display mode
            if (XFSMode == FullScreenMode.Unspecified)     // If set to "notset"...
                XFSMode = GlobalCore.Program.FullScreenMode.DesignValue;    // use App-Wide dispay mode setting

            if (XFSMode != FullScreenMode.Fullscreen)
            {
                if (XFSMode != FullScreenMode.Fullscreen)
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight;

                Rectangle rectTitleBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Top, ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight));

                // One solid fill with no gradient or edge lines.
                using(Brush solidBrush = new SolidBrush(Color.MediumBlue))
                {
                    graf.FillRectangle(solidBrush, rectTitleBar);
                }

                // Both text passes use this single font; the "System" family name is passed to
                // GDI+ as is.
                using(Font fontText = new Font("System", _ScaleFactor.ScaleY(10), FontStyle.Bold))
                {
                    // The black copy goes down first, 2 scaled units right of and below the white
                    // copy, so it shows as a drop shadow.
                    Point pt = new Point(ScreenDimensions.Left + _ScaleFactor.ScaleX(6), ScreenDimensions.Top + _ScaleFactor.ScaleY(4));

                    using(Brush solidBrush = new SolidBrush(Color.Black))
                    {
                        graf.DrawString(PromptName, fontText, solidBrush, pt);
                    }

                    // The white pass must come after the black one so it paints over it; swapping
                    // the order hides the white text.
                    pt = new Point(ScreenDimensions.Left + _ScaleFactor.ScaleX(4), ScreenDimensions.Top + _ScaleFactor.ScaleY(2));

                    using(Brush solidBrush = new SolidBrush(Color.White))
                    {
                        graf.DrawString(PromptName, fontText, solidBrush, pt);
                    }
                }
            }

            // Draw Taskbar
            if(XFSMode == FullScreenMode.Unspecified || XFSMode == FullScreenMode.DisabledBars)
            {
                if (XFSMode != FullScreenMode.Fullscreen)
                    _layout.LayoutUsableSize.DesignValue.Height -= GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight;

                // This bar's rectangle is sized by the taskbar height, the same value subtracted
                // above.
                Rectangle rectTaskBar = new Rectangle(ScreenDimensions.Left, ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight), ScreenDimensions.Width, _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight));

                using(Brush solidBrush = new SolidBrush(Color.LightGray))
                {
                    graf.FillRectangle(solidBrush, rectTaskBar);
                }

                // The flag sits 2 scaled units below the bar top, one unit higher than in the
                // black skin, with the same square size.
                int x = ScreenDimensions.Left + _ScaleFactor.ScaleX(3);
                int y = ScreenDimensions.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) + _ScaleFactor.ScaleY(2);
                int flW = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) - _ScaleFactor.ScaleY(4);
                int flH = _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight) - _ScaleFactor.ScaleY(4);

                graf.DrawImage(Resources.Windows_CE_Flag, x, y, flH, flW);

                // Draw Separator
                Point pt1 = new Point(x + flH + _ScaleFactor.ScaleX(2), y);
                // The separator runs from the flag's top down to one scaled unit above the screen
                // bottom, 2 units right of the flag.
                Point pt2 = new Point(x + flH + _ScaleFactor.ScaleX(2), ScreenDimensions.Bottom - _ScaleFactor.ScaleY(1));

                // Dark grey first, then white one unit to the right, gives the pair an etched,
                // sunken look on the light grey bar.
                using(Pen penLine = new Pen(Color.DarkGray, _ScaleFactor.ScaleX(1)))
                {
                    graf.DrawLine(penLine, pt1, pt2);
                }

                // Offset moves both points one scaled unit right; they are value types, so the
                // earlier dark line is not affected.
                pt1.Offset(_ScaleFactor.ScaleX(1), 0);
                pt2.Offset(_ScaleFactor.ScaleX(1), 0);

                using(Pen penLine = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    graf.DrawLine(penLine, pt1, pt2);
                }

                // Bottom minus the scaled bar height equals the bar's top, so this white line lies
                // along the top edge and stops one unit short of the right edge.
                Point pt3 = new Point(rectTaskBar.Left, rectTaskBar.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight));
                Point pt4 = new Point(rectTaskBar.Right - _ScaleFactor.ScaleX(1), rectTaskBar.Bottom - _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight));

                using(Pen penLine = new Pen(Color.White, _ScaleFactor.ScaleX(1)))
                {
                    graf.DrawLine(penLine, pt3, pt4);
                }
            }
            // Puts back the smoothing mode saved at the start, so later drawing on the caller's
            // Graphics is not affected.
            graf.SmoothingMode = SaveSmoothingMode;
        }
    }
}
