/*
 * Draws image files onto a GDI+ Graphics, optionally greyscaled and rotated in quarter turns, and
 * wraps native TransparentImageCE entry points that count and draw animated GIF frames. Each
 * public method swallows exceptions and reports failure through its return value: false from
 * DrawImage, one frame from GIFGetFrameCount and 0 from GIFDrawFrame.
 */
using System;
using System.Runtime.InteropServices;

namespace LandaTro
{
	class DrawTransparentImage
	{
		[DllImport ("TransparentImageCE.dll", SetLastError=true)]
		private static extern void DrawPNGTransparent(
			IntPtr hdc,
			string ImageFile,
			int X,
			int Y,
			int Width,
			int Height,
			int Rotation,
			int GrayScale);

		[DllImport("TransparentImageCE.dll", SetLastError=true)]
		private static extern uint GetGIFFrameCount(
			string ImageFile);

		[DllImport("TransparentImageCE.dll", SetLastError=true)]
		private static extern uint DrawGIFFrame(
			IntPtr hdc,
			string ImageFile,
			int X,
			int Y,
			int Width,
			int Height,
			int FrameNumber);


		/// <summary>
		/// Returns true only when the bitmap reached graf; a missing or unreadable file, or any
		/// drawing error, yields false. The whole source, after rotation, is scaled into rect.
		/// </summary>
		public static bool DrawImage(System.Drawing.Graphics graf, System.Drawing.Rectangle rect, string strImageFile, int iRotation, bool bGrayScale)
		{
			bool bDrawn = false;
			try
			{
				// GDI+ keeps a PNG's transparency itself, so every format takes the managed path; the
				// native TransparentImageCE library exists only on CE devices.
				{
					using(System.Drawing.Bitmap Img = new System.Drawing.Bitmap(strImageFile))
					{
						System.Drawing.Bitmap bmGrayScaled = null;
						if(bGrayScale)
							bmGrayScaled = VeldeZo.GrayScaleImage.MakeGrayscale(Img);
						System.Drawing.Bitmap bmp = Img;
						if(bmGrayScaled != null)
							bmp = bmGrayScaled;
						System.Drawing.Bitmap outBitmap = bmp;
						try
						{
							// Rotation values outside these three cases leave the bitmap
							// unrotated. Each Rotate result is a new bitmap that is disposed
							// below.
							switch(iRotation)
							{
								case (int)EvneNex.Elements.ITStaticImage.Rotations.VerticalUp:
									outBitmap = OpenNETCF.Drawing.Imaging.ImageUtils.Rotate(bmp, OpenNETCF.Drawing.RotationAngle.Clockwise270);
									break;
								case (int)EvneNex.Elements.ITStaticImage.Rotations.Inverted:
									outBitmap = OpenNETCF.Drawing.Imaging.ImageUtils.Rotate(bmp, OpenNETCF.Drawing.RotationAngle.Clockwise180);
									break;
								case (int)EvneNex.Elements.ITStaticImage.Rotations.VerticalDown:
									outBitmap = OpenNETCF.Drawing.Imaging.ImageUtils.Rotate(bmp, OpenNETCF.Drawing.RotationAngle.Clockwise90);
									break;
							}                    
							System.Drawing.Rectangle source = new System.Drawing.Rectangle(0,0,outBitmap.Width, outBitmap.Height);
							graf.DrawImage(outBitmap, rect, source, System.Drawing.GraphicsUnit.Pixel);
							bDrawn = true;
						}
						catch
						{
						}
						// Only temporaries made here are disposed; bmp is either Img, released by
						// the using block, or the greyscale copy disposed next.
						if(outBitmap != bmp)
							outBitmap.Dispose();
						if(bmGrayScaled != null)
							bmGrayScaled.Dispose();
					}
				}
			}
			catch
			{
			}

			return bDrawn;
		}


		public static int GIFGetFrameCount(string strImageFile)
		{
			// With a default of one frame, callers can treat the file as a still image when the
			// native call throws, for example because the library or entry point cannot be loaded.
			int iFrameCount = 1;
			try
			{
				iFrameCount = (int)GetGIFFrameCount(strImageFile);
			}
			catch
			{
				;
			}

			return iFrameCount;
		}


		public static int GIFDrawFrame(System.Drawing.Graphics graf, System.Drawing.Rectangle rect, string strImageFile, int iFrameNumber)
		{
			int iRetval = 0;
			try
			{
				// The HDC must be released before graf is used again; the inner catch keeps a
				// failed native draw from skipping ReleaseHdc.
				IntPtr hdc = graf.GetHdc();
				try
				{
					iRetval = (int)DrawGIFFrame(hdc,strImageFile,rect.Left, rect.Top, rect.Width, rect.Height, iFrameNumber);
				}
				catch
				{
				}
				graf.ReleaseHdc(hdc);
			}
			catch
			{
				;
			}

			return iRetval;
		}
	}
}
