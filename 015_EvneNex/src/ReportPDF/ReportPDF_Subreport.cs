using System;
using System.Linq;
using EvneNex;
using NorsaTec;
using EvneNex.Reports;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing;

namespace ReportPDF
{
    /// <summary>
    /// Renders another named report inside this object's rectangle by running a nested ReportPDF.
    /// </summary>
    class ReportPDF_Subreport
    {
        public static void Draw(iTextSharp.text.Document doc, PdfContentByte cb, iTextSharp.text.Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, ITReportObject_Subreport subreport, SizeF ReportDPI)
        {
            try
            {
                subreport.EvaluateProperties(Program, bEvaluate);
                if (subreport.ObjectHidden.RunningValue && bEvaluate)
                    return;

                // Figure out the scaling factors, from the page size in the report
                // to the actual size of the target image
                double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                // As with the other objects, rectBounds.Left and Bottom are added below, so the
                // position is relative to the bounds.
                double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                // Adjust for the size of the actual bitmap in the report (since it's
                // designed with arbitrary width and height defined by the designer)
                int iLeft = (int)(rectBounds.Left + subreport.Left.RunningValue * dScaleX);
                int iBottom = (int)(rectBounds.Bottom + (Report.ReportHeight.DesignValue - subreport.Top.RunningValue) * dScaleY);
                int iWidth = (int)(subreport.Width.RunningValue * dScaleX);
                int iHeight = (int)(subreport.Height.RunningValue * dScaleY);

                // See if this field is positioned relative to another table.  We only support
                // variable length tables that grow downward here, so adjust the text position
                // based on the current record number of the containing table
                if (subreport.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                {
                    ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(subreport.RelativeTo.DesignValue);
                    if (tRelativeTable != null)
                    {
                        int iRecordNum = Program.ScriptTables.TableRowCount(subreport.RelativeTo.DesignValue);
                        // With more than one row in the related table, the subreport moves by
                        // (rows - 1) scaled table heights.
                        if (iRecordNum > 1)
                        {
                            int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                            iTableHeight *= (iRecordNum - 1);
                            iBottom -= iTableHeight;
                        }
                    }
                }

                // Create the rectangle for this field
                iTextSharp.text.Rectangle rectSubreport = new iTextSharp.text.Rectangle(iLeft, iBottom - iHeight, iLeft + iWidth, iBottom);

                // Render the subreport
                ITReport subReport = Program.listReports.GetReportByName(subreport.ReportName.DesignValue);
                // An unknown report name quietly draws nothing.
                if (subReport != null)
                {
                    ReportPDF pdf = new ReportPDF(subReport);
                    // The DPI is passed down so the nested report scales text the same way as its
                    // parent.
                    pdf.ReportDPI = ReportDPI;

                    // The subreport's rectangle becomes its bounds, so its own design units are
                    // scaled into that area.
                    pdf.RenderToPDF(doc, cb, rectSubreport, Program, bEvaluate, null);
                }
            }
            catch (Exception exErr)
            {
                // Errors here go only to the log file, unlike the other PDF objects.
                ErrorLogging.LogExceptionToFileOnly(exErr);
            }
        }
    }
}
