/*
 * Shows a live camera preview and decodes barcodes from it with ZXing until one is read or the
 * user cancels. On load the enabled formats are taken from the callback's target object and the
 * reader is configured. StartPreview then opens the camera and draws the focus-corner and flash
 * overlays, and the decode timer starts. Each tick grabs a frame through GrabFrame and tries to
 * decode it; on success it stores the text and symbology, invokes delBarcodeScanned and closes the
 * form. The camera object _cam is shared by every method, StopPreview releases it before the form
 * goes away, and a change in the screen working area restarts the preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Runtime.InteropServices;
using ITHardware = NorsaTec.ITHardwareBase.ITHardwareBase;

namespace LandaTro
{
    public partial class frmZXingScanner : Form
    {
        /// <summary>
        /// Side length in pixels of the flash icon's tap area in the preview's top-left corner;
        /// panelPreview_Click only toggles the flash when the press landed inside this square.
        /// </summary>
        private const int _OverlayImageSizes = 32;
        /// <summary>
        /// Overlay IDs passed to the camera so each overlay can be drawn or erased on its own: the
        /// focus rectangle uses 1 and the flash icon 2.
        /// </summary>
        private const int _OverlayFocusRectID = 1;
        private const int _OverlayFlashID = 2;

        private MfgBase.SymbologyHelpersBase.Symbologies _Symbology;

        /// <summary>
        /// Callback run after a successful decode; ScannedData and Symbology are already set when
        /// it is called. Its Target is also cast to RENMETEC.ZXingScanner in the Load handler to
        /// obtain the formats to enable.
        /// </summary>
        public delegate void BarcodeScannedDelegate();
        public BarcodeScannedDelegate delBarcodeScanned = null;

        List<ZXing.BarcodeFormat> _EnabledSymbologies = null;
        
        // AMCameraEx
        Camera.AMCameraEx.AMCameraEx _cam = null;
        ZXing.BarcodeReader _reader = null;
        /// <summary>
        /// Position of the last mouse-down on the preview, kept because the Click event carries no
        /// coordinates.
        /// </summary>
        int _PreviewSaveMouseX = 0;
        int _PreviewSaveMouseY = 0;

        /// <summary>
        /// Tracks whether the flash is on, so clicks can toggle it and AddFlashOverlay can pick the
        /// matching icon.
        /// </summary>
        bool _FlashState = false;
        
        /// <summary>
        /// Stays empty until a decode succeeds.
        /// </summary>
        private string _ScannedData = "";
        public string ScannedData
        {
            get { return _ScannedData; }
        }

        internal MfgBase.SymbologyHelpersBase.Symbologies Symbology
        {
            get { return _Symbology; }
        }

        /// <summary>
        /// Working-area size seen at construction; each timer tick compares it with the current
        /// size to detect rotation or resizing and restart the preview.
        /// </summary>
        int _ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
        int _ScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;

        public frmZXingScanner()
        {
            InitializeComponent();
        }

        private void frmZXingScanner_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lbTitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.BarcodeTopLine);
            lbSubtitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.AutoConfigBottomLine);

            // Any failure here, such as a null callback or a target of another type, is swallowed
            // and leaves the list null.
            try
            {
                _EnabledSymbologies = ((RENMETEC.ZXingScanner)delBarcodeScanned.Target).SetupSymbologyOptions();
            }
            catch
            {
                // if barcode was not defined
            }

            // Falls back to Data Matrix alone so the reader never runs with no formats enabled.
            if (_EnabledSymbologies == null)
            {
                // at least one must be defined
                _EnabledSymbologies = new List<ZXing.BarcodeFormat>();
                _EnabledSymbologies.Add(ZXing.BarcodeFormat.DATA_MATRIX);
            }
            
            _reader = new ZXing.BarcodeReader();
            _reader.Options.PossibleFormats = _EnabledSymbologies;

            // The preview is started before the timer so the first tick can already grab a frame;
            // the timer interval set in the designer is 500 ms.
            StartPreview();
            timerDecode.Enabled = true;
        }

        private void frmZXingScanner_Activated(object sender, EventArgs e)
        {
            // Restores the normal cursor after the wait cursor set at the start of Load.
            Cursor.Current = Cursors.Default;
        }

        private void frmZXingScanner_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Releases the camera on every close path, including a close after a successful
            // decode; after Escape or the cancel button this second StopPreview call does nothing
            // because _cam is already null.
            StopPreview();
        }
        private void frmZXingScanner_Paint(object sender, PaintEventArgs e)
        {
            // Draw a border around the entire form.
            using (Pen pen = new Pen(Color.White, 1))
            {
                // Uses the clip rectangle, so the border is drawn around whatever area is being
                // repainted; width and height are reduced by 1 so the right and bottom lines fall
                // inside it.
                e.Graphics.DrawRectangle(pen,
                    e.ClipRectangle.Left, e.ClipRectangle.Top,
                    e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            }
        }

        private void frmZXingScanner_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; the timer is stopped first so no tick grabs a frame from a
            // camera being released.
            if (e.KeyChar == (char)27)
            {
                timerDecode.Enabled = false;
                StopPreview();
                this.Close();
            }
        }

        private void StartPreview()
        {
            try
            {
                // Releases any earlier camera so StartPreview can be called again by
                // LayoutChanged.
                if (_cam != null)
                {
                    _cam.release();
                    _cam = null;
                }

                ScreenOrientation orientation = SystemSettings.ScreenOrientation;
                Camera.AMCameraEx.RotationType cameraOrientation = Camera.AMCameraEx.RotationType.rotNORMAL;
                // 0 and 180 degrees both map to the normal rotation, and 90 and 270 both map to
                // landscape.
                switch (orientation)
                {
                    case ScreenOrientation.Angle0:
                        cameraOrientation = Camera.AMCameraEx.RotationType.rotNORMAL;
                        break;
                    case ScreenOrientation.Angle90:
                        cameraOrientation = Camera.AMCameraEx.RotationType.rotLANDSCAPE;
                        break;
                    case ScreenOrientation.Angle180:
                        cameraOrientation = Camera.AMCameraEx.RotationType.rotNORMAL;
                        break;
                    case ScreenOrientation.Angle270:
                        cameraOrientation = Camera.AMCameraEx.RotationType.rotLANDSCAPE;
                        break;
                }

                _cam = new Camera.AMCameraEx.AMCameraEx();
                
                Camera.AMCameraEx.AMResultEx result = _cam.init(cameraOrientation, 480);
                // If the camera cannot be initialized, the user sees an error, the camera is
                // released and the form closes.
                if (result != Camera.AMCameraEx.AMResultEx.AM_RESEX_OK)
                {
                    NorsaTec.ErrorLogging.TraceMessage("Cannot init camera!\r\n Result: " + result);
                    MessageBox.Show(EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.CameraError));
                    _cam.release();
                    _cam = null;
                    this.Close();
                    return;
                }

                int iCameraWidth = 0;
                int iCameraHeight = 0;
                _cam.getRect(out iCameraWidth, out iCameraHeight);

                // Fits the preview panel to the camera aspect ratio inside panelContainer and
                // centres it. For a 480x640 portrait frame in a 234x249 container, the height
                // becomes 249, the width 249*480/640 = 186, and the left offset (234-186)/2 = 24.
                if (iCameraHeight > iCameraWidth)
                {
                    panelPreview.Height = panelContainer.Height;
                    panelPreview.Width = panelContainer.Height * iCameraWidth / iCameraHeight;
                    if (panelPreview.Width > panelContainer.Width)
                    {
                        panelPreview.Width = panelContainer.Width;
                    }

                    panelPreview.Top = 0;
                    panelPreview.Left = (panelContainer.Width - panelPreview.Width) / 2;
                }
                else
                {
                    // Landscape or square frame: the panel takes the full container width and a
                    // proportional height. For 640x480 in 234x249, the height is 234*480/640 = 175
                    // and the top offset is (249-175)/2 = 37.
                    panelPreview.Width = panelContainer.Width;
                    panelPreview.Height = panelContainer.Width * iCameraHeight / iCameraWidth;
                    if (panelPreview.Height > panelContainer.Height)
                    {
                        panelPreview.Height = panelContainer.Height;
                    }

                    panelPreview.Left = 0;
                    panelPreview.Top = (panelContainer.Height - panelPreview.Height) / 2;
                }
                
                // If run fails, the camera is released but the form stays open; later ticks then
                // get no frame from GrabFrame and keep retrying.
                if (!_cam.run(panelPreview.Handle))
                {
                    NorsaTec.ErrorLogging.TraceMessage("Cannot run!");
                    _cam.release();
                    _cam = null;
                }
                else
                {
                    _cam.autoFocusOn();
                    _cam.flashOff();
                    // The flash is turned off on each start, so the state flag is reset to match.
                    _FlashState = false;

                    // Add RECT border
                    using (Bitmap bmp = new Bitmap(iCameraWidth / 2, iCameraHeight / 2))
                    {
                        using (Graphics graphics = Graphics.FromImage(bmp))
                        {
                            int lineLength = bmp.Width / 4;
                            int lineHeight = bmp.Height / 4;

                            graphics.Clear(Color.Black);
                            int width = 3;
                            using (Pen pen = new Pen(Color.Red, width))
                            {
                                Point[] points = new Point[3];

                                // Each DrawLines call draws one L-shaped corner bracket, in the
                                // order top-left, top-right, bottom-right, bottom-left; points are
                                // inset by the pen width so the 3-pixel line stays inside the
                                // bitmap.
                                points[0] = new Point(width, lineHeight + width);
                                points[1] = new Point(width, width);
                                points[2] = new Point(lineLength + width, width);
                                graphics.DrawLines(pen, points);

                                points[0] = new Point(bmp.Width - lineLength - width, width);
                                points[1] = new Point(bmp.Width - width, width);
                                points[2] = new Point(bmp.Width - width, lineHeight + width);
                                graphics.DrawLines(pen, points);

                                points[0] = new Point(bmp.Width - width, bmp.Height - lineHeight - width);
                                points[1] = new Point(bmp.Width - width, bmp.Height - width);
                                points[2] = new Point(bmp.Width - lineLength - width, bmp.Height - width);
                                graphics.DrawLines(pen, points);

                                points[0] = new Point(lineLength + width, bmp.Height - width);
                                points[1] = new Point(width, bmp.Height - width);
                                points[2] = new Point(width, bmp.Height - lineHeight - width);
                                graphics.DrawLines(pen, points);
                            }
                        }

                        int iLeft = (iCameraWidth - bmp.Width) / 2;
                        int iTop = (iCameraHeight - bmp.Height) / 2;
                        // The bitmap is locked as 24-bit RGB so its raw pixel buffer can be passed
                        // to the camera, and it is unlocked only after the camera call returns.
                        System.Drawing.Imaging.BitmapData frame = bmp.LockBits(
                                    new Rectangle(0, 0, bmp.Width, bmp.Height),
                                    System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        _cam.drawTransparentBitmap(frame.Scan0, _OverlayFocusRectID, iLeft, iTop, bmp.Width,
                                    bmp.Height, 0, 0, 0);
                        bmp.UnlockBits(frame);
                    }

                    // Add Flash overlay
                    AddFlashOverlay();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the form stays open without a preview.
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Calling this again does nothing, because _cam is cleared after release.
        /// </summary>
        private void StopPreview()
        {
            if (_cam != null)
            {
                // Turn off the flash to ensure it is not left on
                _cam.flashOff();
                _FlashState = false;
                _cam.release();
                _cam = null;
            }
        }
        
        /// <summary>
        /// Returns null when there is no camera or any step fails, which the timer treats as a
        /// reason to try again on the next tick.
        /// </summary>
        private Bitmap GrabFrame()
        {
            Bitmap bmp = null;
            if (_cam != null)
            {
                try
                {
                    // The frame holds 3 bytes per pixel for width*height pixels; for 640x480 that
                    // is 921600 bytes. The native buffer is freed with LocalFree right after the
                    // copy and is not touched again.
                    IntPtr rgbFrame = _cam.grabFrame();
                    int iCameraWidth;
                    int iCameraHeight;
                    _cam.getRect(out iCameraWidth, out iCameraHeight);

                    byte[] data = new byte[3 * iCameraWidth * iCameraHeight];
                    Marshal.Copy(rgbFrame, data, 0, data.Length);
                    LocalFree(rgbFrame);

                    // The copied bytes are written straight into the locked 24-bit buffer in the
                    // order the camera returned them.
                    bmp = new Bitmap(iCameraWidth, iCameraHeight);
                    System.Drawing.Imaging.BitmapData frame = bmp.LockBits(
                            new Rectangle(0, 0, bmp.Width, bmp.Height),
                            System.Drawing.Imaging.ImageLockMode.ReadWrite,
                            System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    Marshal.Copy(data, 0, frame.Scan0, data.Length);
                    bmp.UnlockBits(frame);
                }
                catch (Exception ex)
                {
                    NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
                    bmp = null;
                }
            }

            return bmp;
        }

        private void timerDecode_Tick(object sender, EventArgs e)
        {
            // The timer is disabled during the tick so a slow decode cannot start another tick;
            // every path that does not close the form turns it back on.
            timerDecode.Enabled = false;

            Bitmap bmp = GrabFrame();
            if (bmp != null)
            {
                // The frame is disposed right after decoding, whether or not a barcode was found.
                ZXing.Result result = _reader.Decode(bmp);
                bmp.Dispose();
                if (result != null)
                {
                    // The result is stored before the callback so the callback can read
                    // ScannedData and Symbology; the timer stays off because the form is closing.
                    _Symbology = NorsaTec.BarcodeScanner.ZXingScannerHelpers.ConvertZXingSymbologyToDRAVEVEX(result.BarcodeFormat);
                    _ScannedData = result.Text;
                    if (delBarcodeScanned != null)
                    {
                        delBarcodeScanned();
                    }
                    this.Close();
                }
                else
                {
                    timerDecode.Enabled = true;
                }
            }
            else
            {
                timerDecode.Enabled = true;
            }

            // A changed working area, for example after rotation, restarts the camera with the new
            // orientation and panel layout.
            if (_ScreenWidth != Screen.PrimaryScreen.WorkingArea.Width
                || _ScreenHeight != Screen.PrimaryScreen.WorkingArea.Height)
            {
                _ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                _ScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                LayoutChanged();
            }
        }

        /// <summary>
        /// Restarts the camera by stopping the timer and preview, waiting one second, then starting
        /// again. The timer and cursor are restored even if the restart throws.
        /// </summary>
        public void LayoutChanged()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                timerDecode.Enabled = false;
                StopPreview();
                Thread.Sleep(1000);
                StartPreview();
            }
            catch
            {
            }
            timerDecode.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Frees the buffer that grabFrame returns; GrabFrame calls it once per frame.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "LocalFree")]
        public static extern void LocalFree(IntPtr ptr);
        /// <summary>
        /// Toggles the flash only when the preceding mouse-down was within the top-left 32x32 area
        /// where the flash icon is drawn; clicks elsewhere on the preview do nothing. Exceptions
        /// from the camera are ignored.
        /// </summary>
        private void panelPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (_cam != null && _PreviewSaveMouseX < _OverlayImageSizes && _PreviewSaveMouseY < _OverlayImageSizes)
                {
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
                    AddFlashOverlay();
                }
            }
            catch
            {
            }
        }

        private void panelPreview_MouseDown(object sender, MouseEventArgs e)
        {
            _PreviewSaveMouseX = e.X;
            _PreviewSaveMouseY = e.Y;
        }

        /// <summary>
        /// Redraws the flash icon at the preview's top-left corner to match _FlashState; the old
        /// icon is erased first by its overlay ID so only one icon is shown. Does nothing without a
        /// camera.
        /// </summary>
        private void AddFlashOverlay()
        {
            if (_cam != null)
            {
                Bitmap bmpFlash;
                if (_FlashState)
                {
                    bmpFlash = RENMETEC.Properties.Resources.FlashOnNotTransparent;
                }
                else
                {
                    bmpFlash = RENMETEC.Properties.Resources.FlashOffNotTransparent;
                }
                System.Drawing.Imaging.BitmapData flash = bmpFlash.LockBits(
                        new Rectangle(0, 0, bmpFlash.Width, bmpFlash.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                _cam.eraseBitmap(_OverlayFlashID);
                _cam.drawTransparentBitmap(flash.Scan0,
                        _OverlayFlashID, 0, 0, bmpFlash.Width,
                        bmpFlash.Height, 0, 0, 0);
                bmpFlash.UnlockBits(flash);
            }
        }

        /// <summary>
        /// Uses the same shutdown order as Escape: stop the timer, release the camera, then close.
        /// </summary>
        private void panelCancel_Click(object sender, EventArgs e)
        {
            timerDecode.Enabled = false;
            StopPreview();
            this.Close();
        }
    }
}
