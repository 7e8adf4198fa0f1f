/*
 * Draws one barcode report object into a PDF as a raster image. Draw evaluates the object, chooses
 * its text, and maps its design position into the page bounds, flipping the vertical axis because
 * PDF measures y from the bottom. When RelativeTo names a table that has grown, it moves the
 * barcode down. BarcodeToImage renders the bitmap with ZXing, and Draw places it scaled into the
 * computed rectangle. Failures are logged to file and are not passed on to the caller.
 */
using System;

using EvneNex;
using EvneNex.Prompts;
using EvneNex.Reports;
using EvneNex.ScriptLanguage;
using EvneNex.ScriptLanguage.Elements;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using NorsaTec;

using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Rendering;
using ZXing.Datamatrix.Encoder;

namespace ReportPDF
{
    class ReportPDF_Barcode
    {
        public static void Draw(Document doc, PdfContentByte cb, Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, ITReport Report, ITReportObject_Barcode barcode)
        {
            // barcodes moved because of RelativeTo property.
            
            try
            {
                barcode.EvaluateProperties(Program, bEvaluate);

                // A hidden barcode is skipped only when evaluating; in a design render it is still
                // drawn.
                if (barcode.ObjectHidden.RunningValue && bEvaluate)
                {
                    return;
                }

                string sValue = "";
                // Design renders (bEvaluate false) always show the fixed text. Otherwise the
                // variable field's script is reset to its design value and evaluated fresh.
                if (barcode.UseFixedText.RunningValue || !bEvaluate)
                {
                    sValue = barcode.FixedText.RunningValue;
                }
                else
                {
                    barcode.VariableField.PropertyScript = barcode.VariableField.DesignValue;
                    barcode.VariableField.EvaluateProperty(Program, null);
                    sValue = barcode.VariableField.RunningValue;
                }

                // A value that is empty or only whitespace draws nothing.
                if (sValue.Trim().Length > 0)
                {
                    // Scale is page units per design unit. For example, bounds 612 wide for a
                    // report 8.5 wide give 72.
                    double scaleWidth = rectBounds.Width / Report.ReportWidth.DesignValue;
                    double scaleHeight = rectBounds.Height / Report.ReportHeight.DesignValue;

                    int left = (int)(barcode.Left.RunningValue * scaleWidth + rectBounds.Left);
                    // This is the barcode's upper edge in PDF coordinates. For example, report
                    // height 11, Top 1 and scale 72 give 720; a height of 0.5 (36) then spans y
                    // 684 to 720 in the rectangle below.
                    int bottom = (int)((Report.ReportHeight.DesignValue - barcode.Top.RunningValue) * scaleHeight + rectBounds.Bottom);
                    int width = (int)(barcode.Width.RunningValue * scaleWidth);
                    int height = (int)(barcode.Height.RunningValue * scaleHeight);

                    if (barcode.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                    {
                        ITReportObject_Table table = Report.listReportObjects.GetReportTableUsingScriptTable(barcode.RelativeTo.DesignValue);
                        if (table != null)
                        {
                            int iTableRows = Program.ScriptTables.TableRowCount(barcode.RelativeTo.DesignValue);
                            
                            // Each table row after the first moves the barcode down by one table
                            // height. For example, a height of 18 units with 4 rows gives 54.
                            if (iTableRows > 1)
                            {
                                int iOffset = (int)(table.Height.DesignValue * scaleHeight);
                                iOffset = iOffset * (iTableRows - 1);

                                bottom = bottom - iOffset;
                            }
                        }
                    }
                    
                    Rectangle rect = new Rectangle(left, bottom - height, left + width, bottom);

                    System.Drawing.Bitmap bmp = BarcodeToImage(barcode.ConvertFormatToZXing(), sValue, width, height);
                    // A null bitmap means ZXing could not encode the value, and the failure has
                    // already been logged.
                    if (bmp != null)
                    {
                        try
                        {
                            Image img = Image.GetInstance(bmp, iTextSharp.text.Color.WHITE);
                            // The image is fitted inside the rectangle with its proportions kept,
                            // then anchored at the rectangle's lower-left corner.
                            img.ScaleToFit(rect.Width, rect.Height);
                            img.SetAbsolutePosition(rect.Left, rect.Bottom);
                            
                            doc.Add(img);
                        }
                        catch
                        {
                        }

                        // The bitmap is disposed whether or not adding the image succeeded.
                        bmp.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }


        public static System.Drawing.Bitmap BarcodeToImage(ZXing.BarcodeFormat Format, string strBarcodeData, int iWidth, int iHeight)
        {
            System.Drawing.Bitmap bmp = null;
            try
            {
                ZXing.BarcodeWriter writer = new BarcodeWriter();
                writer.Format = Format;

                writer.Options.Height = (int)iHeight;
                writer.Options.Width = (int)iWidth;
                // PureBarcode leaves the human-readable text out of the image.
                writer.Options.PureBarcode = true;

                writer.Renderer = new ZXing.Rendering.BitmapRenderer();

                bmp = writer.Write(strBarcodeData);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            // Null when ZXing throws, for example on data it can't encode in the chosen format.
            return bmp;
        }
    }
}
