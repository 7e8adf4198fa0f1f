using System;
using System.Linq;
using EvneNex;
using NorsaTec;
using EvneNex.Reports;

using SysG = System.Drawing;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace ReportPDF
{
    /// <summary>
    /// Places an image file onto a PDF page inside the object's scaled rectangle.
    /// </summary>
    class ReportPDF_Image
    {
        public static void Draw(iTextSharp.text.Document doc, PdfContentByte cb, iTextSharp.text.Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, ITReportObject_Image image)
        {
            try
            {
                image.EvaluateProperties(Program, bEvaluate);
                if (image.ObjectHidden.RunningValue && bEvaluate)
                    return;

                // Figure out the scaling factors, from the page size in the report
                // to the actual size of the target image
                double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                // Adjust for the size of the actual bitmap in the report (since it's
                // designed with arbitrary width and height defined by the designer)
                int iLeft = (int)(image.Left.RunningValue * dScaleX + rectBounds.Left);
                // This flips the design's top-down Y into PDF's bottom-up Y, as the box drawing
                // does.
                int iBottom = (int)((Report.ReportHeight.DesignValue - image.Top.RunningValue) * dScaleY + rectBounds.Bottom);
                int iWidth = (int)(image.Width.RunningValue * dScaleX);
                int iHeight = (int)(image.Height.RunningValue * dScaleY);

                // See if this field is positioned relative to another table.  We only support
                // variable length tables that grow downward here, so adjust the text position
                // based on the current record number of the containing table
                if (image.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                {
                    ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(image.RelativeTo.DesignValue);
                    if (tRelativeTable != null)
                    {
                        int iRecordNum = Program.ScriptTables.TableRowCount(image.RelativeTo.DesignValue);
                        // Only rows after the first push the object, by one scaled table height
                        // per row.
                        if (iRecordNum > 1)
                        {
                            int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                            iTableHeight *= (iRecordNum - 1);
                            iBottom -= iTableHeight;
                        }
                    }
                }

                // Get the rectangle for this field
                Rectangle rectImage = new Rectangle(iLeft, iBottom - iHeight, iLeft + iWidth, iBottom);

                // Resolve the path of the image file
                string strActualFile = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, false);
                // Check combination path as leftover compatibility from previous versions -- check the entire path first, then the local path during adding
                if(File.Exists(strActualFile) == false)
                    strActualFile = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, true);

                // Draw the image
                if (File.Exists(strActualFile))
                {
                    // The inner catch drops load failures silently, so they do not reach the error
                    // log below.
                    try
                    {
                        Image imgJPG = Image.GetInstance(strActualFile);
                        // ScaleToFit keeps the aspect ratio, so the image can fill less than the
                        // full rectangle.
                        imgJPG.ScaleToFit(rectImage.Width, rectImage.Height);
                        // The image is anchored at the lower-left corner, so any leftover space is
                        // at the top and right.
                        imgJPG.SetAbsolutePosition(rectImage.Left, rectImage.Bottom);
                        doc.Add(imgJPG);
                    }
                    catch { }  // Ignore exceptions here, an image file that can't be opened shouldn't stop the report
                }
            }
            catch (Exception exErr)
            {
                ErrorLogging.LogException(exErr);
            }
        }
    }
}
