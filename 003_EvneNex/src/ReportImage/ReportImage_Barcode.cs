using System;
using System.IO;
using EvneNex.Reports;
using EvneNex;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace ReportImage
{
	/// <summary>
	/// Renders barcode report objects with ZXing. Draw evaluates the object, returns early if it is
	/// hidden, picks the data, scales the design rectangle into rectBounds, renders a bitmap at
	/// that pixel size and draws it. The same ZXing setup also produces PNG bytes or a packed
	/// 1-bit-per-pixel buffer for other consumers. Failures are logged to file, and the callers
	/// receive null or false.
	/// </summary>
	class ReportImage_Barcode
	{
		public static void Draw(Graphics graf,
			Rectangle rectBounds, 
			ITProgramCore Program, 
			bool bEvaluate,
			ITReport Report,
			ITReportObject_Barcode barcode)
		{
			try
			{
				barcode.EvaluateProperties(Program, bEvaluate);

				if (barcode.ObjectHidden.RunningValue == true)
				{
					return;
				}

				//get the data to be encoded
				string strBarcodeData = "";				
				// Fixed text is used when configured, and also whenever evaluation is off. That
				// way design previews do not run the variable script.
				if (barcode.UseFixedText.RunningValue == true || bEvaluate == false)
				{
					strBarcodeData = barcode.FixedText.RunningValue;
				}
				else //variable
				{
					// The variable field's design text becomes the script to evaluate.
					// RunningValue then holds the evaluated data.
					barcode.VariableField.PropertyScript = barcode.VariableField.DesignValue;
					barcode.VariableField.EvaluateProperty(Program, null);
					strBarcodeData = barcode.VariableField.RunningValue;
				}

				// Empty or whitespace-only data draws nothing.
				if (strBarcodeData.Trim().Length > 0) //something to encode
				{
					// These are pixels per report unit. A 1600-pixel bounds over a report width of
					// 8 gives 200.
					double dblXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
					double dblYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

					int iX = (int)(barcode.Left.RunningValue * dblXRatio);
					int iY = (int)(barcode.Top.RunningValue * dblYRatio);
					int iWidth = (int)(barcode.Width.RunningValue * dblXRatio);
					int iHeight = (int)(barcode.Height.RunningValue * dblYRatio);
					Rectangle rectBarcode = new Rectangle(iX, iY, iWidth, iHeight);

					BarcodeFormat ZXingFormat = barcode.ConvertFormatToZXing();

					using (Bitmap bmp = BarcodeToImage(ZXingFormat, strBarcodeData, iWidth, iHeight))
					{
						if (bmp != null)
						{
							// The top-left iWidth×iHeight pixels of the rendered bitmap are copied
							// into the scaled barcode rectangle.
							graf.DrawImage(bmp,
								new Rectangle(iX, iY, iWidth, iHeight),
								new Rectangle(0, 0, iWidth, iHeight),
								GraphicsUnit.Pixel);
						}
					}
				}
			}
			catch (Exception exp)
			{
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(exp);
			}
		}

		public static Bitmap BarcodeToImage(BarcodeFormat Format, string strBarcodeData, int iWidth, int iHeight)
		{
			Bitmap bmpBarcode = null;

			try
			{
				ZXing.BarcodeWriter bmp = new ZXing.BarcodeWriter();
				bmp.Format = Format;
				bmp.Options.Height = iHeight;
				bmp.Options.Width = iWidth;
				// PureBarcode leaves out the human-readable text, so the bitmap holds only the
				// symbol.
				bmp.Options.PureBarcode = true;
				// A BitmapRenderer makes Write return a System.Drawing Bitmap.
				bmp.Renderer = (ZXing.Rendering.IBarcodeRenderer<Bitmap>)Activator.CreateInstance(typeof(ZXing.Rendering.BitmapRenderer));
				
				bmpBarcode = bmp.Write(strBarcodeData);
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(exp);
			}

			// Returns null on any failure. Draw checks for that before drawing.
			return bmpBarcode;
		}

		public static byte[] BarcodeToPNGByteArray(ITReportObject_Barcode Barcode, string strBarcodeData, int iWidth, int iHeight)
		{
			byte[] baResult = null;
			try
			{
				BarcodeFormat ZXingFormat = Barcode.ConvertFormatToZXing();
				ZXing.BarcodeWriter bmp = new ZXing.BarcodeWriter();
				bmp.Format = ZXingFormat;
				bmp.Options.Height = iHeight;
				bmp.Options.Width = iWidth;
				bmp.Options.PureBarcode = true;
				bmp.Renderer = (ZXing.Rendering.IBarcodeRenderer<Bitmap>)Activator.CreateInstance(typeof(ZXing.Rendering.BitmapRenderer));

				Bitmap bmpBarcode = bmp.Write(strBarcodeData);

				using (MemoryStream stream = new MemoryStream())
				{
					// PNG encoding is done in memory and returned as bytes. The result stays null
					// if writing or saving throws.
					bmpBarcode.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					baResult = stream.ToArray();
				}
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(exp);
			}

			return baResult;
		}

		public static bool BarcodeTo1Bit(
			ITReportObject_Barcode Barcode,
			string strBarcodeData, 
			int iDesiredWidth,
			int iDesiredHeight,
			out byte[] baBits,
			out int iWidthBytes, 
			out int iHeight)
		{			
			bool bResult = false;
			baBits = null;
			iWidthBytes = 0;
			iHeight = 0;
			try
			{
				BarcodeFormat ZXingFormat = Barcode.ConvertFormatToZXing();

				Bitmap bmp = BarcodeToImage(ZXingFormat, strBarcodeData, iDesiredWidth, iDesiredHeight);

				bResult = ConvertTo1Bit(bmp, out baBits, out iWidthBytes, out iHeight);
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(exp);
			}
			
			return bResult;
		}

		/// <summary>
		/// Packs a bitmap into 1 bit per pixel with a fixed 0.5 threshold. Bits are ordered most
		/// significant bit first, a 1 means light and a 0 means dark. Each row is padded to a
		/// multiple of 4 bytes.
		/// </summary>
		private static bool ConvertTo1Bit(Bitmap input, out byte[] baBits, out int iWidthBytes, out int iHeight)
		{
			//Mask values to write bits from left to right
			byte[] maskk = new byte[] { 0x7F, 0xBF, 0xDF, 0xEF, 0xF7, 0xFB, 0xFD, 0xFE };
			bool bResult = false;

			iHeight = input.Height;
			// For example, a width of 100 gives 13 bytes, which is padded to 16 bytes per row.
			iWidthBytes = (input.Width + 7) / 8;
			//pad out to a 32 bit boundary
			iWidthBytes = ((iWidthBytes + 3) / 4) * 4;

			baBits = new byte[iWidthBytes * iHeight];
			// Every bit starts at 1, so only dark pixels need writing. The masks clear one bit
			// each.
			for (int i = 0; i < baBits.Length; i++)
			{
				//Initialise it so it all white
				baBits[i] = 0xFF;
			}

			// Locked as 32bpp, so pixels are read with a 4-byte step.
			BitmapData bitmapData = input.LockBits(new Rectangle(0, 0, input.Width, input.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
			try
			{
				//Get the address of the first line.
				IntPtr ptr = bitmapData.Scan0;

				//Declare an array to hold the bytes of the bitmap.
				byte[] rgbValues = new byte[bitmapData.Stride];
				for (int i = 0; i < bitmapData.Height; i++)
				{
					int x = 0;
					// Copies one stride-long row. The pointer is then advanced by Stride, because
					// rows may be padded past Width·4.
					System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, rgbValues.Length);
					//This accounts for the stride and makes sure we are at the start of the next line
					ptr = new IntPtr(ptr.ToInt64() + bitmapData.Stride);
					for (int j = 0; j < input.Width; j++)
					{
						// 32bpp rows store bytes as B, G, R, X, so offset +2 is red. A grey level
						// below 0.5 counts as dark.
						if (GetGreyLevel(rgbValues[j * 4 + 2], rgbValues[j * 4 + 1], rgbValues[j * 4]) < .5)
						{
							// The mask for j%8 clears the matching bit counting from the most
							// significant end. For j=9 that is 0xBF in byte 1.
							baBits[i * iWidthBytes + x] &= maskk[j % 8];
						}
						// Move on to the next byte?
						if ((j % 8) == 7)
						{
							// After pixel 7, 15, and so on, writing moves to the next byte of the
							// row.
							x++;
						}
					}
				}
				bResult = true;
			}
			finally
			{
				input.UnlockBits(bitmapData);
			}

			return bResult;
		}

		private static double GetGreyLevel(byte r, byte g, byte b)
		{
			// Luminance-weighted grey scaled to 0..1. Pure red gives 0.299, which counts as dark.
			return (r * .299 + g * .587 + b * .114) / 255.0;
		}
	}
}
