/*
 * Shows a live camera preview in a form and hands a still picture back to the caller through
 * CapturedImage, with DialogResult set to OK. Load starts the preview and a one-second timer, and
 * the timer restarts the preview whenever the screen's working-area size changes. Every method
 * shares the camera object in _cam: StartPreview creates and initialises it and draws a
 * focus-corner overlay and a flash icon, and StopPreview releases it and sets it back to null. The
 * other methods check _cam for null before they use it. A capture, started by Enter or by a tap in
 * the centre third of the preview, calls GetSnapshot before StopPreview because the snapshot needs
 * the live camera.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Camera.AMCameraEx;
using Microsoft.WindowsCE.Forms;

namespace RENMETEC
{
    public class frmImageCapture : Form
    {
        /// <summary>
        /// Working-area size when the form is built. timerRotate_Tick compares the current size
        /// against it to detect a rotation, then stores the new size so that one change triggers
        /// only one restart.
        /// </summary>
        private int _ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
        private int _ScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
        /// <summary>
        /// Side of the square icon zone in pixels. A tap with both coordinates below 32 hits the
        /// flash icon at the top-left corner. The zoom icons are placed one or two multiples of
        /// this value left of the camera frame's right edge.
        /// </summary>
        private const int _OverlayImageSizes = 32;
        /// <summary>
        /// Overlay IDs passed to the camera. Each overlay is erased and redrawn by its ID, so
        /// redrawing the flash icon replaces only that overlay.
        /// </summary>
        private const int _OverlayFocusRectID = 1;
        private const int _OverlayFlashID = 2;
        private const int _OverlayZoomOutID = 3;
        private const int _OverlayZoomInID = 4;
        private AMCameraEx _cam = null;
        /// <summary>
        /// Result for the caller, assigned only on the two capture paths. GetSnapshot can itself
        /// return null.
        /// </summary>
        public Bitmap CapturedImage = null;
        /// <summary>
        /// Position of the last mouse-down on the preview. The Click event carries no coordinates,
        /// so panelPreview_Click reads these values to pick the zone that was tapped.
        /// </summary>
        int _PreviewSaveMouseX;
        int _PreviewSaveMouseY;
        /// <summary>
        /// Tracks the flash setting last sent to the camera. It selects the flash icon and the
        /// direction of the toggle, and is reset to false wherever the flash is switched off.
        /// </summary>
        bool _FlashState = false;
        private int _MaxResolution;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbSubtitle;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Timer timerRotate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelCancel;

        #region Windows API
        [DllImport("coredll.dll")]
        public static extern void
        LocalFree(IntPtr ptr);
        #endregion
        #region CameraCapture functions
        public frmImageCapture(int iMaxResolution)
        {
            InitializeComponent();
            // Stored here for StartPreview, which runs later in Load. It is also reused on every
            // restart after a rotation.
            _MaxResolution = iMaxResolution;
        }

        private void frmImageCapture_Load(object sender, EventArgs e)
        {
            // The wait cursor covers camera start-up, and the Activated handler restores the
            // default cursor once the form is shown.
            Cursor.Current = Cursors.WaitCursor;
            lbTitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.ImageCaptureTopLine);
            lbSubtitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.ImageCaptureBottomLine);
            // The preview starts before the timer is enabled, so the first tick compares against
            // the size saved at construction.
            StartPreview();
            timerRotate.Enabled = true;
        }

        private void frmImageCapture_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void frmImageCapture_Closing(object sender, CancelEventArgs e)
        {
            // The timer is disabled first so that a tick cannot run LayoutChanged and restart the
            // camera once the form is closing.
            timerRotate.Enabled = false;
            StopPreview();
        }

        private void frmImageCapture_Paint(object sender, PaintEventArgs e)
        {
            // The frame is one pixel wide and drawn around the clip rectangle. Width and height
            // are reduced by one so the right and bottom edges land inside the area.
            using (Pen pen = new Pen(Color.White, (float)1.0))
                e.Graphics.DrawRectangle(pen, e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
        }

        private void frmImageCapture_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form receives these keys before its
            // child controls do.
            if (e.KeyChar == '\r') // Enter
            {
                // The snapshot is taken while the camera still runs. StopPreview releases the
                // camera afterwards, and the StopPreview in Closing then finds _cam null and does
                // nothing.
                CapturedImage = GetSnapshot();
                StopPreview();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyChar == '\x1b') // Escape
            {
                // DialogResult is not set on this path, and CapturedImage is left as it was.
                StopPreview();
                this.Close();
            }
        }

        /// <summary>
        /// Starts video overlay if present.
        /// </summary>
        private void StartPreview()
        {
            try
            {
                // On the restart path from LayoutChanged, the camera from the earlier run is
                // released before a new one is created.
                if (_cam != null)
                {
                    _cam.release();
                    _cam.Dispose();
                    _cam = null;
                }

                // find out what the orientation is
                ScreenOrientation sOrient = SystemSettings.ScreenOrientation;
                RotationType rType;
                // Screen angles of 90 and 270 degrees select landscape camera rotation. Angles of
                // 0 and 180 degrees, and any other value, select normal rotation.
                switch (sOrient)
                {
                    case ScreenOrientation.Angle90:
                        rType = RotationType.rotLANDSCAPE;
                        break;

                    case ScreenOrientation.Angle270:
                        rType = RotationType.rotLANDSCAPE;
                        break;

                    case ScreenOrientation.Angle0:
                        rType = RotationType.rotNORMAL;
                        break;

                    case ScreenOrientation.Angle180:
                        rType = RotationType.rotNORMAL;
                        break;
                    default:
                        rType = RotationType.rotNORMAL;
                        break;

                }

                _cam = new AMCameraEx();
                Camera.AMCameraEx.AMResultEx res = _cam.init(rType, _MaxResolution);
                // If init fails, the camera is released and the form closes. Close raises Closing,
                // whose StopPreview finds _cam already null.
                if (res != AMResultEx.AM_RESEX_OK)
                {
                    Cursor.Current = Cursors.Default; NorsaTec.ErrorLogging.TraceMessage("Cannot init camera!"+"\r\n"+" Result: "+res);
                    MessageBox.Show(EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.CameraError));
                    _cam.release();
                    _cam.Dispose();
                    _cam = null;
                    Close();
                    return;
                }

                int iCX = 0;
                int iCY = 0;
                _cam.getRect(out iCX, out iCY);
                // Fits the preview panel inside panelContainer while keeping the camera's aspect
                // ratio. For example, a 240x320 frame in a 234x251 container gets height 251 and
                // width 251*240/320 = 188 (integer division), centred at left (234-188)/2 = 23.
                if (iCY > iCX)
                {
                    this.panelPreview.Height = this.panelContainer.Height;
                    this.panelPreview.Width = ((this.panelContainer.Height * iCX) / iCY);
                    if (this.panelPreview.Width > this.panelContainer.Width)
                        this.panelPreview.Width = this.panelContainer.Width;
                    this.panelPreview.Top = 0;
                    this.panelPreview.Left = (this.panelContainer.Width - this.panelPreview.Width) / 2;
                }
                else
                {
                    // A wide or square frame takes the full container width instead. For example,
                    // a 320x240 frame in a 234x251 container gets height 234*240/320 = 175 and top
                    // (251-175)/2 = 38.
                    this.panelPreview.Width = this.panelContainer.Width;
                    this.panelPreview.Height = ((this.panelContainer.Width * iCY) / iCX);
                    if (this.panelPreview.Height > this.panelContainer.Height)
                        this.panelPreview.Height = this.panelContainer.Height;
                    this.panelPreview.Left = 0;
                    this.panelPreview.Top = ((this.panelContainer.Height - this.panelPreview.Height) / 2);
                }

                // The preview is rendered into panelPreview's window handle. If run fails, the
                // form stays open with _cam null, so taps are ignored and GetSnapshot returns
                // null.
                if (!_cam.run(panelPreview.Handle))
                {
                    NorsaTec.ErrorLogging.TraceMessage("Cannot run!");
                    _cam.release();
                    _cam.Dispose();
                    _cam = null;
                    return;
                }

                // Turn on auto focus
                _cam.autoFocusOn();
                // The flash starts off on every preview start, and _FlashState is set to match so
                // that AddFlashOverlay draws the off icon.
                _cam.flashOff();
                _FlashState = false;
                // The focus overlay is half the camera frame size, with corner brackets a quarter
                // of its width long horizontally and a quarter of its height vertically, inset by
                // the pen width of 3. For example, a 240x320 frame gives a 120x160 bitmap with
                // brackets 30 wide and 40 tall.
                using (Bitmap bmpOverlayImage = new Bitmap(iCX / 2, iCY / 2))
                {
                    using (Graphics gfx = Graphics.FromImage(bmpOverlayImage))
                    {
                        int iRectPatternLong = bmpOverlayImage.Width / 4;
                        int iRectPatternShort = bmpOverlayImage.Height / 4;

                        gfx.Clear(Color.Black);
                        int iRectWidth = 3;
                        using (Pen pen = new Pen(Color.Green, iRectWidth))
                        {
                            Point[] ptList = new Point[3];

                            // Top Left
                            ptList[0] = new Point(iRectWidth, iRectPatternShort + iRectWidth);
                            ptList[1] = new Point(iRectWidth, iRectWidth);
                            ptList[2] = new Point(iRectPatternLong + iRectWidth, iRectWidth);
                            gfx.DrawLines(pen, ptList);

                            // Top Right
                            ptList[0] = new Point(bmpOverlayImage.Width - iRectPatternLong - iRectWidth, iRectWidth);
                            ptList[1] = new Point(bmpOverlayImage.Width - iRectWidth, iRectWidth);
                            ptList[2] = new Point(bmpOverlayImage.Width - iRectWidth, iRectPatternShort + iRectWidth);
                            gfx.DrawLines(pen, ptList);

                            // Bottom Right
                            ptList[0] = new Point(bmpOverlayImage.Width - iRectWidth, bmpOverlayImage.Height - iRectPatternShort - iRectWidth);
                            ptList[1] = new Point(bmpOverlayImage.Width - iRectWidth, bmpOverlayImage.Height - iRectWidth);
                            ptList[2] = new Point(bmpOverlayImage.Width - iRectPatternLong - iRectWidth, bmpOverlayImage.Height - iRectWidth);
                            gfx.DrawLines(pen, ptList);

                            // Bottom Left
                            ptList[0] = new Point(iRectPatternLong + iRectWidth, bmpOverlayImage.Height - iRectWidth);
                            ptList[1] = new Point(iRectWidth, bmpOverlayImage.Height - iRectWidth);
                            ptList[2] = new Point(iRectWidth, bmpOverlayImage.Height - iRectPatternShort - iRectWidth);
                            gfx.DrawLines(pen, ptList);
                        }
                    }

                    // Centres the overlay on the camera frame. With a 240x320 frame and a 120x160
                    // overlay, the offset is (60, 80).
                    int iSrcX = (iCX - bmpOverlayImage.Width) / 2;
                    int iSrcY = (iCY - bmpOverlayImage.Height) / 2;
                
                    // The bits are locked as 24-bit RGB so that Scan0 points at pixel data in that
                    // layout during the native draw call. They are unlocked only after
                    // drawTransparentBitmap returns.
                    System.Drawing.Imaging.BitmapData bmData = bmpOverlayImage.LockBits(new Rectangle(0, 0, bmpOverlayImage.Width,bmpOverlayImage.Height), 
                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    _cam.drawTransparentBitmap(bmData.Scan0,_OverlayFocusRectID, iSrcX, iSrcY, bmpOverlayImage.Width, bmpOverlayImage.Height, 0, 0, 0);
                    bmpOverlayImage.UnlockBits(bmData);
                }
                // The flash icon is drawn after run succeeds. It is redrawn on each flash toggle
                // in panelPreview_Click.
                AddFlashOverlay();
            }
            catch (Exception exc)
            {
                // Any exception during start-up is only written to the log, and no message reaches
                // the user.
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(exc);
            }
        }

        /// <summary>
        /// Stop playing video.
        /// </summary>
        private void StopPreview()
        {
            // Can be called more than once: the first call sets _cam to null, and later calls do
            // nothing. The flash is switched off before the camera is released.
            if (_cam != null)
            {
                _cam.flashOff();
                _FlashState = false;
                _cam.release();
                _cam.Dispose();
                _cam = null;
            }
        }

        /// <summary>
        /// Get Captured Image.
        /// </summary>
        /// <returns>Captured Image</returns>
        private Bitmap GetSnapshot()
        {
            Bitmap bmpSnapshot = null;
            // Returns null when there is no camera, for example after run failed or after
            // StopPreview has already run.
            if (_cam == null) return bmpSnapshot;

            // The fixed temp file is deleted first so that the wait loop below cannot load an
            // older picture. Failures to delete are ignored.
            const string strTempFile = "\\~TempSnapshot.jpg";
            try
            {
                if (File.Exists(strTempFile))
                    File.Delete(strTempFile);
            }
            catch { }
            try
            {
                // Snapshot writes the file. The loop then polls every quarter second until the
                // file exists and loads, giving up about ten seconds after this point.
                if (_cam.Snapshot(strTempFile))
                {
                    DateTime StartTime = DateTime.Now;
                    TimeSpan elapsedTime;
                    while (true)
                    {
                        if (File.Exists(strTempFile))
                        {
                            try
                            {
                                // A further pause after the file appears, before it is opened. A
                                // load failure other than out-of-memory is swallowed, and the loop
                                // tries again on its next pass.
                                System.Threading.Thread.Sleep(250);
                                // The full path: GDI+ on Mono opens a file name as given, without
                                // the "\\" mapping of the other file calls.
                                bmpSnapshot = new Bitmap(Path.GetFullPath(strTempFile));
                                break;
                            }
                            catch (OutOfMemoryException Exc)
                            {
                                // Out-of-memory ends the wait at once instead of retrying, leaving
                                // bmpSnapshot null.
                                NorsaTec.ErrorLogging.LogExceptionToFileOnly(Exc);
                                break;
                            }
                            catch { }
                        }

                        //Error no. 47 was displayed on the Handheld when taking pic. Modified the code to increase wait time to 10 second.
                        elapsedTime = DateTime.Now - StartTime;
                        // The deadline is checked on every pass, including passes where the file
                        // exists but failed to load.
                        if (elapsedTime.TotalSeconds > 10)
                            break;

                        System.Threading.Thread.Sleep(250);
                    }
                    // The error message appears after a timeout or an out-of-memory failure. If
                    // Snapshot itself returns false, no message is shown and null is returned.
                    if (bmpSnapshot == null)
                        MessageBox.Show(EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.CameraError));
                }
            }
            catch (Exception Exc)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(Exc);
                bmpSnapshot = null;
            }
            try
            {
                // The temp file is removed whatever the outcome, and errors from the delete are
                // ignored.
                if (File.Exists(strTempFile))
                    File.Delete(strTempFile);
            }
            catch { }
            return bmpSnapshot;
        }
        #endregion
        #region Timer
        /// <summary>
        /// The timer is disabled so that no tick runs during the blocking pause and restart. It is
        /// re-enabled even if the restart threw.
        /// </summary>
        public void LayoutChanged()
        {
            timerRotate.Enabled = false;
            try
            {
                StopPreview();
                // One-second pause on the UI thread between releasing the old camera and creating
                // the new one.
                System.Threading.Thread.Sleep(1000);
                StartPreview();
            }
            catch { }
            timerRotate.Enabled = true;
        }
        #endregion
        #region Events
        private void panelPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (_cam != null)
                {
                    // Tap zones come from the last MouseDown. For example, (10,20) toggles the
                    // flash and (100,20) falls in the top strip and does nothing. On a 188x251
                    // preview, (100,150) lies inside the thirds 62..125 and 83..167 and captures.
                    // A tap at x = 32 with y below 32 falls through to the centre test.
                    if ((_PreviewSaveMouseX < _OverlayImageSizes) && (_PreviewSaveMouseY < _OverlayImageSizes))
                    {
                        // Toggle Flash state
                        if (_FlashState)
                        {
                            _cam.flashOff();
                            _FlashState = false;
                        }
                        else
                        {
                            _cam.flashOn();
                            _FlashState = true;
                        }
                        // Redraw Icon
                        AddFlashOverlay();
                    }
                    else if ((_PreviewSaveMouseX > _OverlayImageSizes) && (_PreviewSaveMouseY < _OverlayImageSizes))
                    {
                        // Zoom icon area, no action
                    }
                    else
                    {
                        int iMinDistFromEdgeX = panelPreview.Width / 3;
                        int iMinDistFromEdgeY = panelPreview.Height / 3;
                        int iMaxDistFromEdgeX = 2 * panelPreview.Width / 3;
                        int iMaxDistFromEdgeY = 2 * panelPreview.Height / 3;

                        // The comparisons are strict, so a tap exactly on a third line does not
                        // capture.
                        if ((_PreviewSaveMouseX < iMaxDistFromEdgeX) &&
                            (_PreviewSaveMouseY < iMaxDistFromEdgeY) &&
                            (_PreviewSaveMouseX > iMinDistFromEdgeX) &&
                            (_PreviewSaveMouseY > iMinDistFromEdgeY))
                        {
                            // Same order as the Enter key: take the snapshot first, then release
                            // the camera.
                            CapturedImage = GetSnapshot();
                            StopPreview();
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }
            }
            catch { }
        }

        private void panelPreview_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before Click, and the coordinates are relative to panelPreview.
            _PreviewSaveMouseX = e.X;
            _PreviewSaveMouseY = e.Y;
        }
        #endregion

        private void AddFlashOverlay()
        {
            if (_cam != null)
            {
                // The icon resource is chosen from _FlashState. It is drawn at the top-left corner
                // (0,0), which matches the 32-pixel tap zone tested in panelPreview_Click.
                Bitmap bmp = _FlashState ? Properties.Resources.FlashOnNotTransparent : Properties.Resources.FlashOffNotTransparent;
                System.Drawing.Imaging.BitmapData bmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // Removes the previous flash icon by its ID, so toggling leaves only one icon on
                // screen.
                _cam.eraseBitmap(_OverlayFlashID);

                int iSrcX = 0;
                int iSrcY = 0;

                _cam.drawTransparentBitmap(bmData.Scan0, _OverlayFlashID, iSrcX, iSrcY, bmp.Width, bmp.Height, 0, 0, 0);
                bmp.UnlockBits(bmData);
            }
        }

        private void AddZoomInOverlay()
        {
            if (_cam != null)
            {
                Bitmap bmp = Properties.Resources.ZoomInNotTransparent;
                System.Drawing.Imaging.BitmapData bmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                _cam.eraseBitmap(_OverlayZoomInID);
                int iSrcX = 0;
                int iSrcY = 0;
                _cam.getRect(out iSrcX, out iSrcY);
                // The zoom-in icon sits one icon width left of the frame's right edge. For
                // example, a frame width of 240 gives x = 208 on the top row.
                iSrcX = iSrcX - (1 * _OverlayImageSizes);
                _cam.drawTransparentBitmap(bmData.Scan0, _OverlayZoomInID, iSrcX, 0, bmp.Width, bmp.Height, 0, 0, 0);
                bmp.UnlockBits(bmData);
            }
        }

        private void AddZoomOutOverlay()
        {
            if (_cam != null)
            {
                Bitmap bmp = Properties.Resources.ZoomOutNotTransparent;
                System.Drawing.Imaging.BitmapData bmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                _cam.eraseBitmap(_OverlayZoomOutID);
                int iSrcX = 0;
                int iSrcY = 0;
                _cam.getRect(out iSrcX, out iSrcY);
                // The zoom-out icon sits two icon widths left of the right edge, so a width of 240
                // gives x = 176, just left of the zoom-in icon.
                iSrcX = iSrcX - (2 * _OverlayImageSizes);
                _cam.drawTransparentBitmap(bmData.Scan0, _OverlayZoomOutID, iSrcX, 0, bmp.Width, bmp.Height, 0, 0, 0);
                bmp.UnlockBits(bmData);
            }
        }

        /// <summary>
        /// Runs every second, following the timer Interval of 1000. It restarts the preview only
        /// when the working-area width or height differs from the saved values.
        /// </summary>
        private void timerRotate_Tick(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------------
            //This is for rotating between portrait and landscape - not the same as rotating the camera
            //------------------------------------------------------------------------------------------
            if ((_ScreenWidth != System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width) ||
                (_ScreenHeight != System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height))
            {
                // The saved size is updated before LayoutChanged so that the same change causes
                // only one restart.
                _ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                _ScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                LayoutChanged();
            }
        }

        private void panelCancel_Click(object sender, EventArgs e)
        {
            // Same effect as Escape: the camera is released and the form closes without setting
            // DialogResult.
            StopPreview();
            this.Close();
        }

        /// <summary>
        /// timerRotate is created without a container in InitializeComponent, so it is disposed
        /// separately here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (timerRotate != null))
            {
                timerRotate.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out for a 240x320 client area, later maximized. panelContainer is anchored
        /// on all sides so it resizes with the form, and StartPreview sizes panelPreview inside it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPreview = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSubtitle = new System.Windows.Forms.Label();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.timerRotate = new System.Windows.Forms.Timer();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCancel = new System.Windows.Forms.Panel();
            this.panelContainer.SuspendLayout();
            this.panelCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPreview
            // 
            this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreview.Location = new System.Drawing.Point(3, 3);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(228, 245);
            this.panelPreview.Click += new System.EventHandler(this.panelPreview_Click);
            this.panelPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPreview_MouseDown);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(30, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(180, 23);
            this.lbTitle.Text = "Image Capture";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbSubtitle
            // 
            this.lbSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSubtitle.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular);
            this.lbSubtitle.ForeColor = System.Drawing.Color.White;
            this.lbSubtitle.Location = new System.Drawing.Point(3, 284);
            this.lbSubtitle.Name = "lbSubtitle";
            this.lbSubtitle.Size = new System.Drawing.Size(234, 31);
            this.lbSubtitle.Text = "Press Enter or Tap to take photo";
            this.lbSubtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.BackColor = System.Drawing.Color.Silver;
            this.panelContainer.Controls.Add(this.panelPreview);
            this.panelContainer.Location = new System.Drawing.Point(3, 30);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(234, 251);
            // 
            // timerRotate
            // 
            this.timerRotate.Interval = 1000;
            this.timerRotate.Tick += new System.EventHandler(this.timerRotate_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 20);
            this.label1.Text = "X";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCancel
            // 
            this.panelCancel.BackColor = System.Drawing.Color.Black;
            this.panelCancel.Controls.Add(this.label1);
            this.panelCancel.Location = new System.Drawing.Point(218, 4);
            this.panelCancel.Name = "panelCancel";
            this.panelCancel.Size = new System.Drawing.Size(19, 20);
            this.panelCancel.Click += new System.EventHandler(this.panelCancel_Click);
            // 
            // frmImageCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.panelCancel);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.lbSubtitle);
            this.Controls.Add(this.lbTitle);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmImageCapture";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmImageCapture_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmImageCapture_Paint);
            this.Activated += new System.EventHandler(this.frmImageCapture_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmImageCapture_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmImageCapture_KeyPress);
            this.panelContainer.ResumeLayout(false);
            this.panelCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
