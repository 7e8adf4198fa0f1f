using System;
using System.IO;
using EvneNex.Reports;
using EvneNex;
using System.Drawing;
using System.Drawing.Imaging;

namespace ReportImage
{
	class ReportImage_Image
	{
		public static void Draw(Graphics graf, 
			Rectangle rectBounds, 
			ITProgramCore Program, 
			bool bEvaluate, 
			ITReport Report, 
			ITReportObject_Image image)
		{
			try
			{
				image.EvaluateProperties(Program, bEvaluate);

				if (image.ObjectHidden.RunningValue == true)
				{
					return;
				}

				double dblXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
				double dblYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

				int iX = (int)(image.Left.RunningValue * dblXRatio);
				int iY = (int)(image.Top.RunningValue * dblYRatio);
				int iWidth = (int)(image.Width.RunningValue * dblXRatio);
				int iHeight = (int)(image.Height.RunningValue * dblYRatio);
				Rectangle rectImage = new Rectangle(iX, iY, iWidth, iHeight);

				// Tries the path resolved with false first and falls back to true.
				string strFileName = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, false);
				if (!File.Exists(strFileName))
				{
					strFileName = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, true);
				}

				if (File.Exists(strFileName))
				{
					using (Bitmap bmp = new Bitmap(strFileName))
					{
						LandaTro.DrawTransparentImage.DrawImage(graf, rectImage, strFileName, 0, false);
					}
				}
			}
			catch (Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}
		}

		/// <summary>
		/// Scales an image to the desired size and dithers it to 1 bit; iWidth is in bytes and
		/// padded to 4 bytes per row. Returns false when the file is missing or on error.
		/// </summary>
		public static bool ConvertImageToBits(string strImageFile, int iDesiredWidth, int iDesiredHeight, out byte[] baBits, out int iWidth, out int iHeight)
		{
			bool bResult = false;

			baBits = null;
			iWidth = 0;
			iHeight = 0;

			try
			{
				if (File.Exists(strImageFile))
				{
					using (Bitmap bmp = new Bitmap(strImageFile))
					{
						//Cannot consistently create the larger bitmap. Use an 8 pixel-wide bitmap and then put portion into larger bitmap.
						using (Bitmap bmpPortion = new Bitmap((iDesiredWidth+7)/8*8, iDesiredHeight))
						{
							using (Graphics grafPortion = Graphics.FromImage(bmpPortion))
							{
								grafPortion.Clear(System.Drawing.Color.White);
								grafPortion.DrawImage(bmp,
									new Rectangle(0, 0, iDesiredWidth, iDesiredHeight),
									new Rectangle(0, 0, bmp.Width, bmp.Height),
									GraphicsUnit.Pixel);
								baBits = ConvertTo1Bit(bmpPortion);
								// The stride here must match bitsStride in ConvertTo1Bit.
								iWidth = (iDesiredWidth + 7) / 8;
								//pad out to a 32 bit boundary
								iWidth = ((iWidth + 3) / 4) * 4;
								iHeight = iDesiredHeight;
								bResult = true;
							}
						}
					}
				}
			}
			catch (Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return bResult;
		}

		/// <summary>
		/// Floyd-Steinberg dithering; a set bit means dark, which is the reverse of the barcode
		/// converter.
		/// </summary>
		private static byte[] ConvertTo1Bit(Bitmap input)
		{
			int w = input.Width;
			int h = input.Height;
			byte[] maskk = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };
			sbyte[,] pattern = new sbyte[w, h];

			BitmapData bitmapData = input.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			//Declare an array to hold the bytes of the bitmap.
			byte[] rgbValues = new byte[0];
			try
			{
				//Get the address of the first line.
				IntPtr ptr = bitmapData.Scan0;
			
				//Declare an array to hold the bytes of the bitmap.
				rgbValues = new byte[bitmapData.Stride];
				for (int yy = 0; yy < bitmapData.Height; yy++)
				{
					System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, rgbValues.Length);
					//This accounts for the stride and makes sure we are at the start of the next line
					ptr = new IntPtr(ptr.ToInt64() + bitmapData.Stride);
					for (int xx = 0; xx < w; xx++)
					{
						/* GetGreyLevel() returns values between 0 and 1
						 * Scale it to -32, 32 range so we have room to propagate error */
						pattern[xx, yy] = (sbyte)(64 * (GetGreyLevel(rgbValues[xx * 4 + 2], rgbValues[xx * 4 + 1], rgbValues[xx * 4])-.5));
					}
				}
			}
			finally
			{
				input.UnlockBits(bitmapData);
			}

			int bitsStride = (w + 7) / 8;
			//pad out to a 32 bit boundary
			bitsStride = ((bitsStride + 3) / 4) * 4;
			byte[] bits = new byte[bitsStride * h];
			//Initialize them to all be off
			for (int i = 0; i < bits.Length; i++)
			{
				bits[i] = 0;
			}

			//convert pattern to 1 bit per pixel
			for (int yy = 0; yy < h; yy++)
			{
				byte[] row = new byte[bitsStride];
				for (int xx = 0; xx < w; xx++)
				{
					//If black
					bool isDark = pattern[xx, yy] > 0;
					if (isDark)
					{
						row[xx / 8] |= maskk[xx % 8];
					}

					// Get the new error
					sbyte error = (sbyte)(pattern[xx, yy] - (isDark==true?32:-32));
					//Floyd-Steinberg:
					//    [ . 7 ]
					//    [ 3 5 1 ] * 1/16
					// Propagate error to next pixel etc.

					if (xx < w - 1)
					{
						pattern[xx + 1, yy] += (sbyte)(7 * error / 16);
					}
					if (yy < h - 1)
					{
						if (xx > 0)
						{
							pattern[xx - 1, yy + 1] += (sbyte)(3 * error / 16);
						}
						pattern[xx, yy + 1] += (sbyte)(5 * error / 16);
						if (xx < w - 1)
						{
							pattern[xx + 1, yy + 1] += (sbyte)(1 * error / 16);
						}
					}

				}
				

				//Copy the row to the bits byte array
				for (int xx = 0; xx < bitsStride; xx++)
				{
					bits[yy * bitsStride + xx] = row[xx];
				}
			}

			return bits;
		}

		private static double GetGreyLevel(byte r, byte g, byte b)
		{
			/* Simple greyscale conversion. See:
			 * http://en.wikipedia.org/wiki/Grayscale#Colorimetric_(luminance-preserving)_conversion_to_grayscale
			 */
			return (r * .299 + g * .587 + b * .114) / 255.0;
		}
	}
}
