/*
 * Works out where a simulated device screen sits on a drawing surface and draws the shared device
 * frame around it; the subclasses add their status bars on top. The constructor zeroes the margins
 * when no frame is wanted, then calls CalculateDimensions. That method builds ScreenDimensions,
 * _ClientDimensions and _MaxDrawingSize from the layout's design size, the full-screen mode and
 * the selected device's caption and taskbar heights, all passed through _ScaleFactor. SetScale
 * changes the factor and rebuilds those values. RenderSkin here resets the layout's usable size to
 * its full size, so derived overrides call it before subtracting their bar heights, and
 * RenderOutline draws the frame from ScreenDimensions.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
using DevExpress.Printing;
namespace ValsaRio.DisplaySkins
{
    public class DisplaySkin
    {
        #region Declarations
        /// <summary>
        /// Device screen rectangle on the drawing surface. Its origin is the scaled left and top
        /// margin and its size is the scaled layout design size. CalculateDimensions rebuilds it,
        /// which replaces any value set through OverrideScreenDimensions.
        /// </summary>
        protected Rectangle ScreenDimensions;
        /// <summary>
        /// Starts as a copy of ScreenDimensions, then loses the caption height, the taskbar height
        /// or both, depending on the full-screen mode.
        /// </summary>
        protected Rectangle _ClientDimensions;
        protected ITPromptLayout _layout;

        /// <summary>
        /// Shared by every size calculation and draw call in these skins; SetScale is the only
        /// method here that changes it.
        /// </summary>
        protected ScaleFactor _ScaleFactor = new ScaleFactor();

        //defaults
        private int _LeftOffset = 25;
        /// <summary>
        /// Margins in unscaled units between the surface edge and the screen. The frame is drawn
        /// inside this space and the drawing size reserves it.
        /// </summary>
        private int _TopOffset = 25;
        private bool _DrawFrame = true;
        /// <summary>
        /// Surface size needed to hold the framed device; it is set at the end of
        /// CalculateDimensions.
        /// </summary>
        private Size _MaxDrawingSize;

        private string _PromptName;

        #endregion Declarations

        #region Properties
        /// <summary>
        /// Dimensions of the client area, where the forms listed in the LayoutManager will need to be rendered
        /// </summary>
        public Rectangle ClientDimensions 
        {
            get
            {
                return _ClientDimensions;
            }
        }
        
        /// <summary>
        /// The users selected Scale factor (draw/validation mode)
        /// </summary>
        public SizeF ScaleFactor
        {
            get
            {
                return _ScaleFactor.GetScaleFactor();
            }
        }

        /// <summary>
        /// The desired size of the drawing bitmap 
        /// </summary>
        public Size MaxDrawingSize
        {
            get
            {
                return _MaxDrawingSize;
            }
        }
        /// <summary>
        /// Prompt name used to display on skins that use prompt names
        /// </summary>
        public string PromptName
        {
            get
            {
                return _PromptName;
            }
            set
            {
                _PromptName = value;
            }
        }
        #endregion Properties

        public DisplaySkin(ITPromptLayout Layout, bool DrawFrame)
        {
            _layout = Layout;
            _DrawFrame = DrawFrame;
            // Without a frame there is no margin, so the screen starts at the surface origin and
            // the drawing size shrinks to match.
            if (!DrawFrame)
            {
                _LeftOffset = 0;
                _TopOffset = 0;
            }
            // The margins must be settled before this call, because ScreenDimensions and
            // _MaxDrawingSize are built from them; the rectangles are ready once construction
            // ends.
            CalculateDimensions();
        }

        #region Static functions
        /// <summary>
        /// Class factory for creation of device skins
        /// </summary>
        public static DisplaySkin ClassFactory(int iSkinID, ITPromptLayout Layout, bool DrawFrame)
        {
            DisplaySkin dsNew = null;

            // Maps a skin ID to its subclass. IDs 1 and 3 both give the WCE skin. Any ID not
            // listed, such as 0 or 4, reaches default and gets the PC skin, so the result is never
            // null. Placing default before cases 5 to 10 has no effect on which case matches.
            switch (iSkinID)
            {
            case 1:
                dsNew = new DisplaySkinWCE(Layout, DrawFrame);
                break;
            case 2:
                dsNew = new DisplaySkinWM5(Layout, DrawFrame);
                break;
            case 3:
                dsNew = new DisplaySkinWCE(Layout, DrawFrame);
                break;
            default:
                dsNew = new DisplaySkinPC(Layout, DrawFrame);
                break;
            case 5:
                dsNew = new DisplaySkinWM6(Layout, DrawFrame);
                break;
            case 6:
                dsNew = new DisplaySkinWEH(Layout, DrawFrame);
                break;
            case 7:
                dsNew = new DisplaySkinAndroid2(Layout, DrawFrame);
                break;
            case 8:
                dsNew = new DisplaySkinAndroid4(Layout, DrawFrame);
                break;
            case 9:
                dsNew = new DisplaySkinAndroid5(Layout, DrawFrame);
                break;
            case 10:
                dsNew = new DisplaySkinIOS8(Layout, DrawFrame);
                break;

            }
            return dsNew;
        }
        #endregion Static functions


        /// <summary>
        /// Calculates the overall drawing area.  The drawing area will be taken from the form size, since the LayoutManager will automatically scale
        /// the form size based on the Monitor DPI settings.
        /// </summary>
        public virtual void CalculateDimensions()
        {
            // The layout's own mode wins. Only when it is Unspecified does the program-wide mode
            // apply, and that value may itself be Unspecified.
            ITGlobalEnums.FullScreenMode fsm = _layout.FullScreenMode.DesignValue;
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified)
                fsm = GlobalCore.Program.FullScreenMode.DesignValue;

            // Example in design units before scaling: margins of 25 and a 240x320 layout give (25,
            // 25, 240, 320).
            ScreenDimensions = new Rectangle(_ScaleFactor.ScaleX(_LeftOffset), _ScaleFactor.ScaleY(_TopOffset), _ScaleFactor.ScaleX(_layout.LayoutSize.DesignValue.Width), _ScaleFactor.ScaleY(_layout.LayoutSize.DesignValue.Height));
            _ClientDimensions = ScreenDimensions;
            // Normal, CaptionOnly and DisabledBars lose the device caption from the top. Y moves
            // down and Height drops by the same scaled amount, so the bottom edge stays put. Every
            // other mode keeps the full height at this step.
            switch (fsm)
            {
            case ITGlobalEnums.FullScreenMode.Normal:
            case ITGlobalEnums.FullScreenMode.CaptionOnly:
            case ITGlobalEnums.FullScreenMode.DisabledBars:
                _ClientDimensions.Y += _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight);
                _ClientDimensions.Height -= _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight);
                break;
            default:
                break;
            }

            // Unspecified and DisabledBars also lose the taskbar from the bottom, so DisabledBars
            // loses both bars. In the example, with a caption and taskbar of 26 each, DisabledBars
            // gives (25, 51, 240, 268).
            if (fsm == ITGlobalEnums.FullScreenMode.Unspecified || fsm == ITGlobalEnums.FullScreenMode.DisabledBars)
            {
                _ClientDimensions.Height -= _ScaleFactor.ScaleY(GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight);
            }

            // Width is ScreenDimensions.Right plus one more left margin, leaving frame room on
            // both sides. Height is the screen height plus 75 scaled units, and the top margin is
            // not included. For (25, 25, 240, 320) that gives 25+240+25 = 290 by 320+75 = 395.
            _MaxDrawingSize = new Size(ScreenDimensions.Right + _ScaleFactor.ScaleX(_LeftOffset), ScreenDimensions.Height + _ScaleFactor.ScaleY(75));
      }

        /// <summary>
        /// Allows an extended object to force the screen dimensions of the skin, allows offset dimensions than what is configured in the layout
        /// </summary>
        public void OverrideScreenDimensions(Rectangle rectScreen)
        {
            // Only ScreenDimensions changes; _ClientDimensions and _MaxDrawingSize keep their
            // computed values. The next CalculateDimensions or SetScale call replaces this
            // rectangle.
            ScreenDimensions = rectScreen;
        }
        /// <summary>
        /// Base class handling of drawing the skin.  Calculates the usabile client area
        /// </summary>
        public virtual void RenderSkin(Graphics graf)
        {
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            // The usable size is reset to the full design size on every render, and derived skins
            // then subtract their status bar. Calling this first stops repeated renders from
            // shrinking the usable height again and again.
            _layout.LayoutUsableSize.DesignValue.Height = _layout.LayoutSize.DesignValue.Height;
            _layout.LayoutUsableSize.DesignValue.Width = _layout.LayoutSize.DesignValue.Width;
        }
        /// <summary>
        /// Allows dynamic changing of the device skin scale factor (typically used during the validation mode)
        /// </summary>
        public void SetScale(int iScale)
        {
            // iScale is a percentage applied to both axes, so 150 becomes 1.5 by 1.5. The
            // rectangles are rebuilt at once so that drawing matches the new factor.
            _ScaleFactor.SetScaleFactor(new SizeF((float)iScale / 100, (float)iScale / 100));
            CalculateDimensions();
        }

        /// <summary>
        /// Renders the outer frame on the device
        /// </summary>
        protected void RenderOutline(Graphics graf)
        {
            // The black frame extends four fifths of each margin beyond the screen and the gray
            // border half a margin. With margins of 25 those are 20 and 12 (integer division)
            // before scaling, so the border lies between the frame edge and the screen.
            Rectangle rSkinFrame = ScreenDimensions;
            rSkinFrame.Inflate(_ScaleFactor.ScaleX(_LeftOffset * 4 / 5), _ScaleFactor.ScaleY(_TopOffset * 4 / 5));

            Rectangle rcSkinBorder = ScreenDimensions;
            rcSkinBorder.Inflate(_ScaleFactor.ScaleX(_LeftOffset / 2), _ScaleFactor.ScaleY(_TopOffset / 2));

            // With no frame both margins are 0, both rectangles equal the screen, and nothing is
            // drawn.
            if (_DrawFrame)
            {
                // The frame is filled first and the border is stroked on top of it. The corner
                // sizes are 25 and 15 (25*6/10) with a 4-unit line, all scaled.
                DrawRoundedRectangleFilled(graf, rSkinFrame, _ScaleFactor.ScaleX(_LeftOffset), Color.Black);
                DrawRoundedRectangleEmpty(graf, rcSkinBorder, _ScaleFactor.ScaleX(_LeftOffset * 6 / 10), Color.Gray, _ScaleFactor.ScaleX(4));

            }
        }
        /// <summary>
        /// Traces the four sides clockwise from the top left. Each corner arc sits in a box
        /// iCornerRadius on a side, so the curve's radius is half that value, and GraphicsPath
        /// joins each arc to the line before it with a straight segment. With a radius of 0 the
        /// arcs are skipped and the four lines form a plain rectangle.
        /// </summary>
        private void DrawRoundedRectangleFilled(Graphics graf, Rectangle rBounds, int iCornerRadius, Color cColor)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLine(rBounds.Left + iCornerRadius, rBounds.Top, rBounds.Right - iCornerRadius, rBounds.Top);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Right - iCornerRadius, rBounds.Top, rBounds.Right, rBounds.Top + iCornerRadius), -90, 90);
                }
                gp.AddLine(rBounds.Right, rBounds.Top + iCornerRadius, rBounds.Right, rBounds.Bottom - iCornerRadius);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Right - iCornerRadius, rBounds.Bottom - iCornerRadius, rBounds.Right, rBounds.Bottom), 0, 90);
                }
                gp.AddLine(rBounds.Right - iCornerRadius, rBounds.Bottom, rBounds.Left + iCornerRadius, rBounds.Bottom);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Bottom - iCornerRadius, rBounds.Left + iCornerRadius, rBounds.Bottom), 90, 90);
                }
                gp.AddLine(rBounds.Left, rBounds.Bottom - iCornerRadius, rBounds.Left, rBounds.Top + iCornerRadius);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Top, rBounds.Left + iCornerRadius, rBounds.Top + iCornerRadius), 180, 90);
                }
                gp.CloseFigure();

                using (SolidBrush sbBorder = new SolidBrush(cColor))
                {
                    graf.FillPath(sbBorder, gp);
                }
            }
        }

        /// <summary>
        /// Builds the same path as DrawRoundedRectangleFilled but strokes it with an iLineWidth pen
        /// instead of filling it. The pen is centred on the path, so half its width falls outside
        /// rBounds.
        /// </summary>
        private void DrawRoundedRectangleEmpty(Graphics graf, Rectangle rBounds, int iCornerRadius, Color cColor, int iLineWidth)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLine(rBounds.Left + iCornerRadius, rBounds.Top, rBounds.Right - iCornerRadius, rBounds.Top);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Right - iCornerRadius, rBounds.Top, rBounds.Right, rBounds.Top + iCornerRadius), -90, 90);
                }
                gp.AddLine(rBounds.Right, rBounds.Top + iCornerRadius, rBounds.Right, rBounds.Bottom - iCornerRadius);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Right - iCornerRadius, rBounds.Bottom - iCornerRadius, rBounds.Right, rBounds.Bottom), 0, 90);
                }
                gp.AddLine(rBounds.Right - iCornerRadius, rBounds.Bottom, rBounds.Left + iCornerRadius, rBounds.Bottom);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Bottom - iCornerRadius, rBounds.Left + iCornerRadius, rBounds.Bottom), 90, 90);
                }
                gp.AddLine(rBounds.Left, rBounds.Bottom - iCornerRadius, rBounds.Left, rBounds.Top + iCornerRadius);
                if (iCornerRadius > 0)
                {
                    gp.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Top, rBounds.Left + iCornerRadius, rBounds.Top + iCornerRadius), 180, 90);
                }
                gp.CloseFigure();

                using (Pen pBorder = new Pen(cColor, iLineWidth))
                {
                    graf.DrawPath(pBorder, gp);
                }
            }
        }
    }
}
