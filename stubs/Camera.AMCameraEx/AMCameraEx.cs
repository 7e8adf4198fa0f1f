// Stand-in for the Windows Mobile camera wrapper (Camera.AMCameraEx): a camera with a live preview in a
// window, overlay bitmaps drawn over the preview, frame grabs and JPEG snapshots. This machine has no
// camera: the picture it sees is the image file that the setting CAMERA_IMAGE (environment, read at init)
// names. Without that file the camera fails to start.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Camera.AMCameraEx
{
    /// <summary>
    /// How the picture is turned to match the screen: as the sensor sees it, or a quarter turn for a
    /// landscape screen.
    /// </summary>
    public enum RotationType
    {
        rotNORMAL,
        rotLANDSCAPE,
    }

    public enum AMResultEx
    {
        AM_RESEX_OK,
        AM_RESEX_FAIL,
    }

    public class AMCameraEx : IDisposable
    {
        /// <summary>
        /// The sensor's picture at the resolution chosen by init.
        /// </summary>
        private Bitmap _Frame = null;
        private Control _Preview = null;
        private bool _FlashOn = false;
        private bool _AutoFocus = false;

        private class Overlay
        {
            public Bitmap Image;
            public Point Location;
        }

        /// <summary>
        /// Overlays by ID, drawn in ID order; a new bitmap in a slot replaces the old one.
        /// </summary>
        private readonly SortedDictionary<int, Overlay> _Overlays = new SortedDictionary<int, Overlay>();

        /// <summary>
        /// Opens the camera. iMaxResolution limits the longer side of the picture in pixels: 0 is the
        /// smallest mode (320) and a negative value the full size. The width is a multiple of 4, as
        /// camera modes are, so a frame's rows are not padded.
        /// </summary>
        public AMResultEx init(RotationType rotation, int iMaxResolution)
        {
            release();
            string strFile = Environment.GetEnvironmentVariable("CAMERA_IMAGE");
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
            {
                return AMResultEx.AM_RESEX_FAIL;
            }
            try
            {
                using (Bitmap bmpFile = new Bitmap(strFile))
                {
                    if (rotation == RotationType.rotLANDSCAPE)
                    {
                        bmpFile.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    int iLongest = iMaxResolution == 0 ? 320 : iMaxResolution;
                    float fScale = iLongest > 0 ? Math.Min(1f, (float)iLongest / Math.Max(bmpFile.Width, bmpFile.Height)) : 1f;
                    int iWidth = Math.Max(4, ((int)(bmpFile.Width * fScale)) / 4 * 4);
                    int iHeight = Math.Max(1, (int)(bmpFile.Height * fScale));
                    DisposeFrame();
                    _Frame = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(_Frame))
                    {
                        g.DrawImage(bmpFile, 0, 0, iWidth, iHeight);
                    }
                }
            }
            catch (Exception)
            {
                DisposeFrame();
                return AMResultEx.AM_RESEX_FAIL;
            }
            return AMResultEx.AM_RESEX_OK;
        }

        /// <summary>
        /// Starts the preview in the window: the picture fills it, overlays on top.
        /// </summary>
        public bool run(IntPtr hWnd)
        {
            Control preview = Control.FromHandle(hWnd);
            if (_Frame == null || preview == null)
            {
                return false;
            }
            StopPreview();
            _Preview = preview;
            _Preview.Paint += Preview_Paint;
            _Preview.Invalidate();
            return true;
        }

        /// <summary>
        /// The picture's size in pixels.
        /// </summary>
        public void getRect(out int iWidth, out int iHeight)
        {
            iWidth = _Frame != null ? _Frame.Width : 0;
            iHeight = _Frame != null ? _Frame.Height : 0;
        }

        /// <summary>
        /// A copy of the current picture, 3 bytes a pixel in the order of a 24-bit RGB bitmap, rows
        /// unpadded. The buffer is the caller's, freed with LocalFree.
        /// </summary>
        public IntPtr grabFrame()
        {
            if (_Frame == null)
            {
                return IntPtr.Zero;
            }
            int iRowBytes = 3 * _Frame.Width;
            IntPtr ptrFrame = Marshal.AllocHGlobal(iRowBytes * _Frame.Height);
            BitmapData data = _Frame.LockBits(new Rectangle(0, 0, _Frame.Width, _Frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] baRow = new byte[iRowBytes];
                for (int y = 0; y < _Frame.Height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), baRow, 0, iRowBytes);
                    Marshal.Copy(baRow, 0, new IntPtr(ptrFrame.ToInt64() + (long)y * iRowBytes), iRowBytes);
                }
            }
            finally
            {
                _Frame.UnlockBits(data);
            }
            return ptrFrame;
        }

        /// <summary>
        /// Writes the current picture to the file as a JPEG.
        /// </summary>
        public bool Snapshot(string strFileName)
        {
            if (_Frame == null)
            {
                return false;
            }
            try
            {
                // Written through a file stream, so the name is resolved as the program's own file
                // names are (MONO_IOMAP for "\\" paths).
                using (FileStream stream = File.Create(strFileName))
                {
                    _Frame.Save(stream, ImageFormat.Jpeg);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void autoFocusOn()
        {
            _AutoFocus = true;
        }

        /// <summary>
        /// The lamp's state; the picture from the file does not change with it.
        /// </summary>
        public void flashOn()
        {
            _FlashOn = true;
        }

        public void flashOff()
        {
            _FlashOn = false;
        }

        /// <summary>
        /// Draws a 24-bit bitmap (rows padded to 4 bytes) over the preview at (x, y) in picture
        /// coordinates, in overlay slot iID; pixels of the colour (r, g, b) are left out.
        /// </summary>
        public void drawTransparentBitmap(IntPtr ptrBits, int iID, int x, int y, int iWidth, int iHeight, int r, int g, int b)
        {
            Bitmap bmpOverlay = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            BitmapData data = bmpOverlay.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                int iSourceStride = (iWidth * 3 + 3) / 4 * 4;
                byte[] baSource = new byte[iWidth * 3];
                int[] iaPixels = new int[iWidth];
                for (int iRow = 0; iRow < iHeight; iRow++)
                {
                    Marshal.Copy(new IntPtr(ptrBits.ToInt64() + (long)iRow * iSourceStride), baSource, 0, baSource.Length);
                    for (int iCol = 0; iCol < iWidth; iCol++)
                    {
                        // 24-bit rows hold blue, green, red.
                        int iBlue = baSource[3 * iCol], iGreen = baSource[3 * iCol + 1], iRed = baSource[3 * iCol + 2];
                        bool bTransparent = iRed == r && iGreen == g && iBlue == b;
                        iaPixels[iCol] = bTransparent ? 0 : unchecked((int)0xFF000000) | (iRed << 16) | (iGreen << 8) | iBlue;
                    }
                    Marshal.Copy(iaPixels, 0, new IntPtr(data.Scan0.ToInt64() + (long)iRow * data.Stride), iWidth);
                }
            }
            finally
            {
                bmpOverlay.UnlockBits(data);
            }
            eraseBitmap(iID);
            _Overlays[iID] = new Overlay { Image = bmpOverlay, Location = new Point(x, y) };
            if (_Preview != null)
            {
                _Preview.Invalidate();
            }
        }

        public void eraseBitmap(int iID)
        {
            Overlay overlay;
            if (_Overlays.TryGetValue(iID, out overlay))
            {
                overlay.Image.Dispose();
                _Overlays.Remove(iID);
                if (_Preview != null)
                {
                    _Preview.Invalidate();
                }
            }
        }

        /// <summary>
        /// Stops the preview and closes the camera; init opens it again.
        /// </summary>
        public void release()
        {
            StopPreview();
            foreach (Overlay overlay in _Overlays.Values)
            {
                overlay.Image.Dispose();
            }
            _Overlays.Clear();
            DisposeFrame();
            _FlashOn = false;
            _AutoFocus = false;
        }

        public void Dispose()
        {
            release();
        }

        private void StopPreview()
        {
            if (_Preview != null)
            {
                _Preview.Paint -= Preview_Paint;
                if (!_Preview.IsDisposed)
                {
                    _Preview.Invalidate();
                }
                _Preview = null;
            }
        }

        private void DisposeFrame()
        {
            if (_Frame != null)
            {
                _Frame.Dispose();
                _Frame = null;
            }
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            if (_Frame == null || _Preview == null)
            {
                return;
            }
            Rectangle rcPreview = _Preview.ClientRectangle;
            e.Graphics.DrawImage(_Frame, rcPreview);
            float fScaleX = (float)rcPreview.Width / _Frame.Width;
            float fScaleY = (float)rcPreview.Height / _Frame.Height;
            foreach (Overlay overlay in _Overlays.Values)
            {
                e.Graphics.DrawImage(overlay.Image, overlay.Location.X * fScaleX, overlay.Location.Y * fScaleY, overlay.Image.Width * fScaleX, overlay.Image.Height * fScaleY);
            }
        }
    }
}
