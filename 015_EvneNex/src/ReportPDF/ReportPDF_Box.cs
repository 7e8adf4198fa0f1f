using System;
using System.Linq;
using EvneNex;
using NorsaTec;
using EvneNex.Reports;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ReportPDF
{
    /// <summary>
    /// Draws one box, horizontal line or vertical line object onto a PDF page, scaled from report
    /// design units into rectBounds.
    /// </summary>
    class ReportPDF_Box
    {
        public static void Draw(iTextSharp.text.Document doc, PdfContentByte cb, Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, ITReportObject_Box box)
        {
            try
            {
                box.EvaluateProperties(Program, bEvaluate);
                // Hidden objects are skipped only when evaluating; in design view they are still
                // drawn so they can be edited.
                if (box.ObjectHidden.RunningValue && bEvaluate)
                    return;

                // Figure out the scaling factors, from the page size in the report
                // to the actual size of the target image
                double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                // PDF space has its origin at the bottom left, so Y is measured up from
                // rectBounds.Bottom while the design measures down from the top.
                double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                // Normalize for DPI by converting everything to the destination image scale
                int iLeft = (int)(box.Left.RunningValue * dScaleX + rectBounds.Left);
                // Flipping the top edge: on a 10-unit-high report with a scale of 72, Top 2 gives
                // (10 - 2) * 72 = 576 above the bottom.
                int iBottom = (int)((Report.ReportHeight.DesignValue - box.Top.RunningValue) * dScaleY + rectBounds.Bottom);
                int iWidth = (int)(box.Width.RunningValue * dScaleX);
                int iHeight = (int)(box.Height.RunningValue * dScaleY);

                // See if this field is positioned relative to another table.  We only support
                // variable length tables that grow downward here, so adjust the text position
                // based on the current record number of the containing table
                if (box.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                {
                    ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(box.RelativeTo.DesignValue);
                    if (tRelativeTable != null)
                    {
                        int iRecordNum = Program.ScriptTables.TableRowCount(box.RelativeTo.DesignValue);
                        // A single row needs no shift; each extra row moves the object by one
                        // scaled table height, so 3 rows add 2 heights.
                        if (iRecordNum > 1)
                        {
                            int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                            iTableHeight *= (iRecordNum - 1);
                            // PDF Y grows upward, so subtracting moves the object down below
                            // the extra rows.
                            iBottom -= iTableHeight;
                        }
                    }
                }

                // Get the rectangle for this field
                Rectangle rectBox = new Rectangle(iLeft, iBottom - iHeight, iLeft + iWidth, iBottom);

                // Draw the box or line
                if (box.BorderWidth.RunningValue > 0)
                {
                    cb.SetColorStroke(new iTextSharp.text.BaseColor(box.BorderColor.RunningValue));
                    cb.SetLineWidth(box.BorderWidth.RunningValue);
                    // Lines are drawn through the middle of the box, so a line's thickness in the
                    // design does not shift its position.
                    int iMidX = iLeft + (iWidth / 2);
                    int iMidY = iBottom - (iHeight / 2);

                    // Any other box type strokes nothing, although the stroke colour and width are
                    // already set.
                    switch (box.BoxType.RunningValue)
                    {
                        case ITReportObject_Box.BoxTypes.Box:
                            cb.MoveTo(rectBox.Left, rectBox.Top);
                            cb.LineTo(rectBox.Left, rectBox.Bottom);
                            cb.LineTo(rectBox.Right, rectBox.Bottom);
                            cb.LineTo(rectBox.Right, rectBox.Top);
                            cb.ClosePath();
                            cb.Stroke();
                            break;
                        case ITReportObject_Box.BoxTypes.HorzLine:
                            cb.MoveTo(rectBox.Left, iMidY);
                            cb.LineTo(rectBox.Right, iMidY);
                            cb.Stroke();
                            break;
                        case ITReportObject_Box.BoxTypes.VertLine:
                            cb.MoveTo(iMidX, rectBox.Top);
                            cb.LineTo(iMidX, rectBox.Bottom);
                            cb.Stroke();
                            break;
                    }

                }
            }
            catch (Exception exErr)
            {
                // Errors are logged and swallowed, so one bad object does not stop the rest of the
                // page.
                ErrorLogging.LogException(exErr);
            }
        }
    }
}
