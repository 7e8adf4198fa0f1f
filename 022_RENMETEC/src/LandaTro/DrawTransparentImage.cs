/*
 * Draws an image file into a rectangle, optionally rotated in quarter turns and in grayscale. PNG
 * files go to a native routine that draws them onto the device context with transparency. All
 * other formats are loaded as a Bitmap, converted and rotated with OpenNETCF helpers, and scaled
 * into the rectangle by Graphics.DrawImage.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using OpenNETCF.Drawing.Imaging;

namespace LandaTro
{
    class DrawTransparentImage
    {
        [DllImport("TransparentImageCE.dll", SetLastError = true)]
        static extern void DrawPNGTransparent(IntPtr hdc, string ImageFile, int X, int Y, int Width, int Height, int Rotation, int GrayScale);

        /// <summary>
        /// returns true if successful
        /// </summary>
        public static bool DrawImage(Graphics graf, Rectangle rect, string strImageFile, int iRotation, bool bGrayScale)
        {
            bool bResult = false;

            try
            {
                // The extension test ignores case, so photo.PNG also takes the native path.
                if (Path.GetExtension(strImageFile).ToLower().CompareTo(".png") == 0)
                {
                    // transparent
                    IntPtr hdc = graf.GetHdc();
                    // The native call is wrapped so ReleaseHdc is always reached after GetHdc. The
                    // result is set true after release even if the call threw.
                    try
                    {
                        DrawPNGTransparent(hdc, strImageFile, rect.Left, rect.Top, rect.Width, rect.Height, iRotation, (bGrayScale ? 1 : 0));
                    }
                    catch
                    {
                    }
                    graf.ReleaseHdc(hdc);

                    bResult = true;
                }
                else
                {
                    // draw image into rect
                    using (Bitmap bmp = new Bitmap(strImageFile))
                    {
                        Bitmap bmGrayScale = null;
                        if (bGrayScale)
                        {
                            bmGrayScale = GrayScaleImage.ToGrayScale(bmp);
                        }

                        Image imgDraw = bmp;

                        if (bmGrayScale != null)
                        {
                            imgDraw = bmGrayScale;
                        }

                        try
                        {
                            Image imgNew;

                            switch (iRotation)
                            {
                                // Rotation codes 1, 2 and 3 map to R270, R180 and R90 as written;
                                // 0 or any other value draws the image unrotated.
                                case 1: //90
                                    imgNew = ImageUtils.Rotate((Bitmap)imgDraw, OpenNETCF.Drawing.RotationAngle.R270);
                                    break;
                                case 2: //180
                                    imgNew = ImageUtils.Rotate((Bitmap)imgDraw, OpenNETCF.Drawing.RotationAngle.R180);
                                    break;
                                case 3: //270
                                    imgNew = ImageUtils.Rotate((Bitmap)imgDraw, OpenNETCF.Drawing.RotationAngle.R90);
                                    break;
                                default:
                                    imgNew = imgDraw;
                                    break;
                            }

                            // The source rectangle covers the whole, possibly rotated, image, so
                            // it is scaled to fill rect.
                            Rectangle rectSrc = new Rectangle(0, 0, imgNew.Width, imgNew.Height);

                            graf.DrawImage(imgNew, rect, rectSrc, GraphicsUnit.Pixel);
                            // Only an image created by Rotate is disposed here; the grayscale copy
                            // is disposed below and the loaded bitmap by its using block.
                            if (imgNew != imgDraw)
                                imgNew.Dispose();

                            bResult = true;
                        }
                        catch
                        {
                        }

                        if (bmGrayScale != null)
                            bmGrayScale.Dispose();
                    }
                }
            }
            catch
            {
            }

            return bResult;
        }


    }
}
