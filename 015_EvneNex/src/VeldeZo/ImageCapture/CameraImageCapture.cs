using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NorsaTec.ImageCapture;

namespace VeldeZo.ImageCapture
{
    /// <summary>
    /// Takes a picture with the PC's camera and stores it as a JPEG no larger than the requested
    /// resolution.
    /// </summary>
    internal class CameraImageCapture : ImageCaptureBase
    {
        /// <summary>
        /// The camera's current frame, or null when there is no camera. This machine has no camera
        /// device: its stand-in is the image file that the CAMERA_IMAGE environment variable names.
        /// </summary>
        internal static Bitmap GrabFrame()
        {
            string strFile = Environment.GetEnvironmentVariable("CAMERA_IMAGE");
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
            {
                return null;
            }
            using (Bitmap bmpFile = new Bitmap(strFile))
            {
                return new Bitmap(bmpFile);
            }
        }

        /// <summary>
        /// The longest side allowed: a positive resolution is a pixel limit, 0 (minimum) is the
        /// smallest choice of 320 pixels and a negative one means no limit.
        /// </summary>
        private static int LongestSide(int iMaxResolution)
        {
            return iMaxResolution == 0 ? 320 : iMaxResolution;
        }

        public override void CaptureImage(int iMaxResolution, string strImageFileName, ImageCapturedDelegate delImageCaptured)
        {
            _ImageCaptured = false;
            try
            {
                using (Bitmap bmpFrame = GrabFrame())
                {
                    if (bmpFrame == null)
                    {
                        return;
                    }
                    int iLongest = LongestSide(iMaxResolution);
                    float fScale = iLongest > 0 ? Math.Min(1f, (float)iLongest / Math.Max(bmpFrame.Width, bmpFrame.Height)) : 1f;
                    using (Bitmap bmpImage = new Bitmap(bmpFrame, Math.Max(1, (int)(bmpFrame.Width * fScale)), Math.Max(1, (int)(bmpFrame.Height * fScale))))
                    {
                        bmpImage.Save(strImageFileName, ImageFormat.Jpeg);
                    }
                }
                _ImageCaptured = true;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            if (_ImageCaptured && delImageCaptured != null)
            {
                delImageCaptured();
            }
        }

        public override bool SeeIfNeedsScale(int iMaxResolution, string strImageFileName)
        {
            int iLongest = LongestSide(iMaxResolution);
            using (Image img = Image.FromFile(strImageFileName))
            {
                return iLongest > 0 && Math.Max(img.Width, img.Height) > iLongest;
            }
        }
    }
}
