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
    /// Draws a table by repeating its row of cells once per record, stacking the rows downward,
    /// then outlines the whole block.
    /// </summary>
    class ReportPDF_Table
    {
        public static void Draw(iTextSharp.text.Document doc, PdfContentByte cb, iTextSharp.text.Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, ITReportObject_Table table, ITReportObject SelectedContainedObject)
        {
            try
            {
                table.EvaluateProperties(Program, bEvaluate);
                if (table.ObjectHidden.RunningValue && bEvaluate)
                    return;

                // Figure out the scaling factors, from the page size in the report
                // to the actual size of the target image
                double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                // Adjust for the size of the actual bitmap in the report (since it's
                // designed with arbitrary width and height defined by the designer)
                int iLeft = (int)(table.Left.RunningValue * dScaleX + rectBounds.Left);
                int iBottom = (int)((Report.ReportHeight.DesignValue - table.Top.RunningValue) * dScaleY + rectBounds.Bottom);
                int iWidth = (int)(table.Width.RunningValue * dScaleX);
                int iHeight = (int)(table.Height.RunningValue * dScaleY);

                // See if this field is positioned relative to another table.  We only support
                // variable length tables that grow downward here, so adjust the text position
                // based on the current record number of the containing table
                if (table.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                {
                    ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(table.RelativeTo.DesignValue);
                    if (tRelativeTable != null)
                    {
                        int iRecordNum = Program.ScriptTables.TableRowCount(table.RelativeTo.DesignValue);
                        if (iRecordNum > 1)
                        {
                            int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                            iTableHeight *= (iRecordNum - 1);
                            iBottom -= iTableHeight;
                        }
                    }
                }

                // Go through the table's cells, and draw each of the cells' text fields.  Every Cell text is handled as a mini-table
                int iTotalHeight = 0;
                // Create the rectangle for this table
                Rectangle rectTable = new Rectangle(iLeft, iBottom - iHeight, iLeft + iWidth, iBottom);

                // Get the number of records from the table in the current database.  For non-table fields, this should
                // always be an exactly 1.  For tables, this is typically the size of the current searchfile results, but
                // can be overriden with table.TableName.DesignValue
                int iRecordCount = 1;
                // In design view, or with no table name, exactly one row is drawn as a sample.
                if (bEvaluate == true && table.TableName.DesignValue.Trim().Length > 0)
                {
                    // A row count of zero draws no rows, and the outline below then has zero
                    // height.
                    iRecordCount = Program.ScriptTables.TableRowCount(table.TableName.DesignValue);
                }

                // Iterate through each record, drawing a text element for each cell, and keep track of total height
                for (int iRecord = 0; iRecord < iRecordCount; iRecord++)
                {
                    // Each row starts again at the table's left edge; each cell call moves
                    // iRunLeft right by its own width.
                    int iRunLeft = iLeft;
                    for (int i = 0; i < table.listCells.Count; i++)
                    {
                        ITReportObject_TableCell cell = table.listCells.GetObjectAt(i) as ITReportObject_TableCell;
                        // A trick to account for rounding errors - make sure to always move a complete width if the element ends as the last element in the row.
                        bool bLastCell = (i == table.listCells.Count - 1);
                        bool bSelected = cell == SelectedContainedObject;
                        // Row numbers passed to the cell are 1-based.
                        ReportPDF_Text.Draw(doc, cb, rectBounds, Program, bEvaluate, Report, cell, true, rectTable, ref iRunLeft, bLastCell, bSelected, iRecord + 1, table.TableName.DesignValue);
                    }

                    // Rows are all the same height: the next rectangle sits one design height
                    // below the previous one.
                    iTotalHeight += (int)rectTable.Height;
                    // For example, a 20-point row at iBottom 500 gives rows at 480-500, 460-480
                    // and so on.
                    rectTable = new Rectangle(iLeft, iBottom - iHeight - iTotalHeight, iLeft + iWidth, iBottom - iTotalHeight);
                }

                // This should be the rectangle from the first element to the far corner
                Rectangle rectTableBox = new Rectangle(iLeft, iBottom - iTotalHeight, iLeft + iWidth, iBottom);

                // Finally, draw a border around the table, if you so desire
                int iBorderWidth = bEvaluate ? 0 : 1; // in design view, the border is always shown
                // A design border width overrides the default, both in design view and at run
                // time.
                if (table.BorderWidth.RunningValue > 0)
                {
                    iBorderWidth = table.BorderWidth.RunningValue;
                }

                // At run time a table with no border width gets no outline.
                if (iBorderWidth > 0)
                {
                    cb.SetColorStroke(new iTextSharp.text.BaseColor(table.BorderColor.RunningValue));
                    cb.SetLineWidth(iBorderWidth);
                    cb.MoveTo(rectTableBox.Left, rectTableBox.Top);
                    cb.LineTo(rectTableBox.Left, rectTableBox.Bottom);
                    cb.LineTo(rectTableBox.Right, rectTableBox.Bottom);
                    cb.LineTo(rectTableBox.Right, rectTableBox.Top);
                    cb.ClosePath();
                    cb.Stroke();
                }
            }
            catch (Exception exErr)
            {
                ErrorLogging.LogException(exErr);
            }
        }
    }
}
