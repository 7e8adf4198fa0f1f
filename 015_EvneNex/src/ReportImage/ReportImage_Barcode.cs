/*
 * Produces barcode images for reports and printers using ZXing. Draw evaluates a barcode object,
 * picks its text, scales its design position into the target rectangle, shifts it down for rows of
 * a table it is placed relative to, and paints the bitmap from BarcodeToImage.
 * BarcodeToPNGByteArray encodes the same kind of bitmap as PNG bytes. BarcodeTo1Bit renders
 * through BarcodeToImage and then packs the pixels with ConvertTo1Bit into padded rows of one bit
 * per pixel. Each public method logs exceptions and returns, or yields null or false, instead of
 * throwing.
 */
using System;
using System.Linq;
using EvneNex.Reports;
using EvneNex;
using NorsaTec;

using SysG = System.Drawing;

using ZXing.QrCode;
using ZXing.Client.Result;

namespace ReportImage
{
    class ReportImage_Barcode
    {
        public static void Draw(SysG.Graphics graf, SysG.Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, ITReport Report, ITReportObject_Barcode barcode)
        {
            try
            {
                // Properties have to be evaluated first, because ObjectHidden and the value fields
                // are read from their RunningValue.
                barcode.EvaluateProperties(Program, bEvaluate);
                // Hiding is honoured only when evaluating, so design view always shows the
                // barcode.
                if (barcode.ObjectHidden.RunningValue && bEvaluate)
                    return;

                string strCurValue = "";
                if (barcode.UseFixedText.RunningValue == true || bEvaluate == false) // evaluate==false so it works in design view as well
                {
                    strCurValue = barcode.FixedText.RunningValue;
                }
                else
                {
                    // The script is copied from the design value and then evaluated, and
                    // RunningValue holds the result read on the next line.
                    barcode.VariableField.PropertyScript = barcode.VariableField.DesignValue;
                    barcode.VariableField.EvaluateProperty(Program, null);
                    strCurValue = barcode.VariableField.RunningValue;
                }

                // An empty or whitespace-only value draws nothing.
                if (strCurValue.Trim().Length > 0)
                {
                    // Figure out the scaling factors, from the page size in the report to the actual size of the target image
                    double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                    double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                    // Normalize for DPI by converting everything to the destination image scale
                    int iLeft = (int)(barcode.Left.RunningValue * dScaleX);
                    int iTop = (int)(barcode.Top.RunningValue * dScaleY);
                    int iWidth = (int)(barcode.Width.RunningValue * dScaleX);
                    int iHeight = (int)(barcode.Height.RunningValue * dScaleY);
                    
                    // See if this field is positioned relative to another table.  We only support
                    // variable length tables that grow downward here, so adjust the text position
                    // based on the current record number of the containing table
                    if (barcode.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                    {
                        ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(barcode.RelativeTo.DesignValue);
                        if (tRelativeTable != null)
                        {
                            // The first row sits at the table's own position, so only the extra
                            // rows push the barcode down. For example, a row height of 0.5 at
                            // scale 300 is 150 pixels; with 4 rows the barcode moves down 450.
                            int iRecordNum = Program.ScriptTables.TableRowCount(barcode.RelativeTo.DesignValue);
                            if (iRecordNum > 1)
                            {
                                int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                                iTableHeight *= (iRecordNum - 1);
                                iTop += iTableHeight;
                            }
                        }
                    }

                    // Get the image of the barcode
                    SysG.Bitmap bitBarcode = BarcodeToImage(barcode.ConvertFormatToZXing(), strCurValue, iWidth, iHeight);

                    // Draw the barcode image
                    if (bitBarcode != null)
                    {
                        graf.DrawImage(bitBarcode, iLeft, iTop, iWidth, iHeight);
                        // A new bitmap is created on every call, so it is released straight after
                        // drawing.
                        bitBarcode.Dispose();
                    }
                }
            }
            catch (Exception exErr)
            {
                // Exceptions are only logged to file, so one failing barcode does not stop the
                // rest of the report from rendering.
                ErrorLogging.LogExceptionToFileOnly(exErr);
            }
        }

        /// <summary>
        /// Given a pre-encoded, raw string of the barcode to create, create and return an SysG.Bitmap representing
        /// that barcode at the specified size
        /// </summary>
        public static SysG.Bitmap BarcodeToImage(ZXing.BarcodeFormat Format, string strBarcodeData, int iWidth, int iHeight)
        {
            // Stays null if ZXing throws, for example when the data cannot be encoded in the
            // chosen format.
            SysG.Bitmap bitBarcode = null;
            try {

                // Get the barcode from ZXing
                ZXing.BarcodeWriter qw = new ZXing.BarcodeWriter();
                qw.Format = Format;
                qw.Options.Height = iHeight;
                qw.Options.Width = iWidth;
                // PureBarcode stops ZXing from printing the encoded text beneath the bars.
                qw.Options.PureBarcode = true;
                // BitmapRenderer makes Write return a System.Drawing.Bitmap.
                qw.Renderer = (ZXing.Rendering.IBarcodeRenderer<SysG.Bitmap>)System.Activator.CreateInstance(typeof(ZXing.Rendering.BitmapRenderer));
                bitBarcode = qw.Write(strBarcodeData);
            }
            catch(Exception exErr)
            {
                ErrorLogging.LogExceptionToFileOnly(exErr);
            }
            return bitBarcode;
        }

        public static byte[] BarcodeToPNGByteArray(ITReportObject_Barcode Barcode, string strBarcodeData, int iWidth, int iHeight)
        {
            byte[] PNGBarcode = null;
            try
            {
                // Get the barcode from ZXing
                ZXing.BarcodeFormat Format = Barcode.ConvertFormatToZXing();
                ZXing.BarcodeWriter qw = new ZXing.BarcodeWriter();
                qw.Format = Format;
                qw.Options.Height = iHeight;
                qw.Options.Width = iWidth;
                qw.Options.PureBarcode = true;
                qw.Renderer = (ZXing.Rendering.IBarcodeRenderer<SysG.Bitmap>)System.Activator.CreateInstance(typeof(ZXing.Rendering.BitmapRenderer));
                SysG.Bitmap barcode = qw.Write(strBarcodeData);

                using (var memoryStream = new System.IO.MemoryStream())
                {
                    // The bitmap is encoded as PNG into memory. PNGBarcode stays null if any step
                    // before this fails.
                    barcode.Save(memoryStream, SysG.Imaging.ImageFormat.Png);
                    PNGBarcode = memoryStream.ToArray();
                }
            }
            catch (Exception exErr)
            {
                ErrorLogging.LogExceptionToFileOnly(exErr);
            }
            return PNGBarcode;
        }

        /// <summary>
        /// Given a pre-encoded, raw string of the barcode to create,
        /// create and return the 1-bit bitmap data of that barcode, ready to be sent to a printer.
        /// </summary>
        public static bool BarcodeTo1Bit(ITReportObject_Barcode Barcode, string strBarcodeData, int iDesiredWidth, int iDesiredHeight, out byte[] baBits, out int iWidthBytes, out int iHeight)
        {
            bool bSuccess = false;
            // Outputs are set before the try block so that callers see null and 0 when conversion
            // fails.
            baBits = null;
            iWidthBytes = 0;
            iHeight = 0;
            try {
                ZXing.BarcodeFormat Format = Barcode.ConvertFormatToZXing();

                // Get the barcode from ZXing
                SysG.Bitmap bitBarcode = BarcodeToImage(Format, strBarcodeData, iDesiredWidth, iDesiredHeight);

                // Output it as a 1-bit bitmap data
                bSuccess = ConvertTo1Bit(bitBarcode, out baBits, out iWidthBytes, out iHeight);
            }
            catch (Exception exErr)
            {
                ErrorLogging.LogExceptionToFileOnly(exErr);
            }
            return bSuccess;
        }

        private static bool ConvertTo1Bit(SysG.Bitmap input, out byte[] baBits, out int iWidthBytes, out int iHeight)
        {
            // Each entry clears a single bit, most significant first, so pixel x&7 == 0 clears
            // 0x80 and 7 clears 0x01.
            byte[] mask = new byte[] { 0x7F, 0xBF, 0xDF, 0xEF, 0xF7, 0xFB, 0xFD, 0xFE };

            bool bSuccess = false;
            iHeight = input.Height;
            // One bit per pixel rounded up to whole bytes, then up to a multiple of 4. For
            // example, 100 pixels gives 13 bytes, padded to 16.
            iWidthBytes = (input.Width + 7) / 8;
            iWidthBytes = (iWidthBytes + 3) / 4 * 4; // DWORD boundry fix
            baBits = new byte[iWidthBytes * iHeight];

            for (int i = 0; i < baBits.Length; i++)
            {
                // All bits start at 1 (white). Dark pixels clear their bit, so a 0 bit means
                // black.
                baBits[i] = 0xFF;
            }

            // Locking as 24bpp gives 3 bytes per pixel in blue, green, red order, whatever the
            // source format is.
            SysG.Imaging.BitmapData bmData = input.LockBits(new SysG.Rectangle(0, 0, input.Width, input.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, SysG.Imaging.PixelFormat.Format24bppRgb);

            try
            {
                IntPtr Scan0 = bmData.Scan0;
                // One buffer the size of the stride is reused for every row.
                byte[] pixels = new byte[bmData.Stride];
                for (int y = 0; y < bmData.Height; ++y)
                {
                    int iByte = 0;
                    System.Runtime.InteropServices.Marshal.Copy(Scan0, pixels, 0, pixels.Length);
                    for (int x = 0; x < input.Width; ++x)
                    {
                        // Because the bytes are in blue, green, red order, offset +2 is red and
                        // offset 0 is blue.
                        double dLuma = GetGreyLevel(pixels[x * 3 + 2], pixels[x * 3 + 1], pixels[x * 3]);
                        if (dLuma < 0.5)
                        {
                            baBits[y * iWidthBytes + iByte] &= mask[x & 7];
                        }
                        // Moves to the next output byte after every eighth pixel.
                        if ((x & 7) == 7)
                            ++iByte;
                    }
                    // Steps the source pointer by the stride, which includes any row padding.
                    Scan0 = new IntPtr(Scan0.ToInt64() + bmData.Stride);
                }
                bSuccess = true;
            }
            finally
            {
                input.UnlockBits(bmData);
            }

            return bSuccess;
        }

        private static double GetGreyLevel(byte r, byte g, byte b)
        {
            // Weighted grey level scaled to the range 0 to 1. White gives 1.0, while pure red
            // (255,0,0) gives 0.299, which counts as dark.
            return (r * 0.299 + g * 0.587 + b * 0.114) / 255;
        }
    }
}
