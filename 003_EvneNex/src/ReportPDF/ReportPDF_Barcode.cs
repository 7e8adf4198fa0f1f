/*
 * Draws a barcode object into a PDF. Draw resolves the barcode's text and maps its design
 * rectangle into PDF coordinates. If the barcode is tied to a table, it shifts the rectangle down
 * below the growing table. BarcodeToImage then renders a ZXing bitmap, which is encoded as PNG and
 * placed as an absolutely positioned iTextSharp image. Errors go to the log file only.
 */
using System;
using System.Drawing;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ReportPDF
{
    internal class ReportPDF_Barcode
    {
        public static void Draw(Document doc, PdfContentByte cb, iTextSharp.text.Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Barcode barcode)
        {
            try
            {
                barcode.EvaluateProperties(Program, bEvaluate);
                // A hidden barcode is skipped only when evaluating; in design mode it is still
                // drawn.
                if (barcode.ObjectHidden.RunningValue == true)
                {
                    if (bEvaluate == true)
                    {
                        return;
                    }
                }

                string strDrawText = "";
                if (barcode.UseFixedText.RunningValue || (bEvaluate == false))
                {
                    strDrawText = barcode.FixedText.RunningValue;
                }
                else
                {
                    // As with text, the design value is copied into the script and evaluated, and
                    // the result is what gets encoded.
                    barcode.VariableField.PropertyScript = barcode.VariableField.DesignValue;
                    barcode.VariableField.EvaluateProperty(Program, null);

                    strDrawText = barcode.VariableField.RunningValue;
                }
                // Blank data draws nothing.
                if (strDrawText.Trim().Length > 0)
                {
                    double dXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
                    double dYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

                    int iLeft = (int)(barcode.Left.RunningValue * dXRatio + rectBounds.Left);
                    // PDF y grows upward, so the top edge is measured from the report's bottom. A
                    // height of 11 at a ratio of 72 with Top 1 gives (11 - 1) × 72 = 720 above
                    // rectBounds.Bottom, and a 0.5 height makes the box run from 684 to 720.
                    int iTop = (int)((Report.ReportHeight.DesignValue - barcode.Top.RunningValue) * dYRatio + rectBounds.Bottom);
                    int iWidth = (int)(barcode.Width.RunningValue * dXRatio);
                    int iHeight = (int)(barcode.Height.RunningValue * dYRatio);

                    // Adjust for relative to
                    if (barcode.RelativeTo.DesignValue.Trim().Length > 0)
                    {
                        // While evaluating, a barcode tied to a script table moves down by one
                        // table height for each row beyond the first. A 0.5-high table at 72 is
                        // 36, so four rows move it down 108.
                        if (bEvaluate == true)
                        {
                            EvneNex.Reports.ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(barcode.RelativeTo.DesignValue);
                            if (Table != null)
                            {
                                int iRowCount = Program.ScriptTables.TableRowCount(barcode.RelativeTo.DesignValue);
                                if (iRowCount > 1)
                                {
                                    int iNewTop = (int)(Table.Height.DesignValue * dYRatio);
                                    iNewTop = iNewTop * (iRowCount - 1);

                                    iTop -= iNewTop;
                                }
                            }
                        }
                    }

                    iTextSharp.text.Rectangle rectDraw = new iTextSharp.text.Rectangle(iLeft, iTop - iHeight, iLeft + iWidth, iTop);
                    
                    ZXing.BarcodeFormat format = barcode.ConvertFormatToZXing();
                    // The bitmap is requested at the box's size. ScaleToFit below keeps its aspect
                    // ratio inside the box.
                    Bitmap img = BarcodeToImage(format, strDrawText, iWidth, iHeight);

                    if (img != null)
                    {
                        try
                        {
                            // The white colour passed with the bitmap becomes the image's
                            // transparency colour.
                            // The PDF library takes images as encoded bytes (PNG here), with white set
                            // as the transparent colour range.
                            System.IO.MemoryStream msPng = new System.IO.MemoryStream();
                            img.Save(msPng, System.Drawing.Imaging.ImageFormat.Png);
                            iTextSharp.text.Image barcodeImg = iTextSharp.text.Image.GetInstance(msPng.ToArray());
                            barcodeImg.Transparency = new int[] { 255, 255, 255, 255, 255, 255 };

                            barcodeImg.ScaleToFit(rectDraw.Width, rectDraw.Height);
                            // Positioned by its lower-left corner, matching PDF coordinates.
                            barcodeImg.SetAbsolutePosition(rectDraw.Left, rectDraw.Bottom);

                            doc.Add(barcodeImg);
                        }
                        catch (System.Exception)
                        {

                        }
                        // Conversion failures are ignored here, and the bitmap is disposed either
                        // way.
                        img.Dispose();
                    }
                }                
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Returns null when ZXing cannot encode, for example when the data is not valid for the
        /// format. The failure goes to the log file.
        /// </summary>
        public static Bitmap BarcodeToImage(ZXing.BarcodeFormat Format, string strBarcodeData, int iWidth, int iHeight)
        {
            Bitmap retImage = null;

            try
            {
                ZXing.BarcodeWriter bw = new ZXing.BarcodeWriter();

                bw.Format = Format;
                bw.Options.Height = iHeight;
                bw.Options.Width = iWidth;
                // PureBarcode leaves out the human-readable text under the bars.
                bw.Options.PureBarcode = true;
                bw.Renderer = (ZXing.Rendering.IBarcodeRenderer<Bitmap>)Activator.CreateInstance(typeof(ZXing.Rendering.BitmapRenderer));

                retImage = bw.Write(strBarcodeData);
            }
            catch (Exception Ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(Ex);
            }
            return retImage;
        }
    }
}
