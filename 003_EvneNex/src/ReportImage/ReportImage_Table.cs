/*
 * Draws a report table onto a GDI+ surface for the image view. It scales the table's design
 * rectangle to the target bounds, lays out one band of cells per data row, and then outlines the
 * whole block. Each cell is handed to ReportImage_Text.Draw, which moves a shared left position by
 * reference so that cells sit side by side. This method moves the row rectangle down after every
 * row. The outer border is drawn last, with its height taken from the summed row heights.
 */
using System;
using System.Drawing;

namespace ReportImage
{
    internal class ReportImage_Table
    {
        public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Table table, EvneNex.Reports.ITReportObject SelectedContainedObject)
        {
            try
            {
                table.EvaluateProperties(Program, bEvaluate);
                if (table.ObjectHidden.RunningValue == true)
                {
                    return;
                }

                // Pixels per report unit on each axis. For example, 850-pixel-wide bounds over an
                // 8.5-unit report give 100, so a table at Left 1.0 starts at x 100.
                double dXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
                double dYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

                int iLeft = (int)(table.Left.RunningValue * dXRatio);
                int iTop = (int)(table.Top.RunningValue * dYRatio);
                int iWidth = (int)(table.Width.RunningValue * dXRatio);
                int iHeight = (int)(table.Height.RunningValue * dYRatio);

                int iAdjustHeight = 0;

                Rectangle rectSubBounds = new Rectangle(iLeft, iTop, iWidth, iHeight);

                // Without evaluation, or with a blank table name, one row is drawn. A row count of
                // zero draws no cells and leaves the border zero high.
                int iRowCount = 1;
                if (bEvaluate && table.TableName.DesignValue.Trim().Length > 0)
                {
                    iRowCount = Program.ScriptTables.TableRowCount(table.TableName.DesignValue);
                }

                for (int iRow = 0; iRow < iRowCount; iRow++)
                {
                    // Reset for each row. The text drawer adds each cell's width to it, so the
                    // next cell starts where the last one ended.
                    int iCellLeft = iLeft;

                    for (int c = 0; c < table.listCells.Count; c++)
                    {
                        EvneNex.Reports.ITReportObject_TableCell cell = table.listCells.GetObjectAt(c) as EvneNex.Reports.ITReportObject_TableCell;

                        bool bIsLastCell = (c == (table.listCells.Count - 1));

                        bool bIsSelected = ((object)cell == (object)SelectedContainedObject);

                        // Row numbers passed on are 1-based.
                        ReportImage_Text.Draw(graf, rectBounds, Program, bEvaluate, Report, cell, true, rectSubBounds, ref iCellLeft, bIsLastCell, bIsSelected, iRow + 1, table.TableName.DesignValue);
                    }
                    // Three rows of height 40 move the band down 40 each time and give a border
                    // 120 high.
                    iAdjustHeight += rectSubBounds.Height;
                    rectSubBounds.Offset(0, rectSubBounds.Height);
                }

                Rectangle rectDraw = new Rectangle(iLeft, iTop, iWidth, iAdjustHeight);

                Color drawColor = System.Drawing.Color.LightGray;
                // The default outline is a 1-pixel light grey guide in design mode and nothing
                // when evaluating, unless the table sets its own border width.
                int iLineWidth = (bEvaluate == true ? 0 : 1);

                if (table.BorderWidth.RunningValue > 0)
                {
                    drawColor = table.BorderColor.RunningValue;
                    iLineWidth = table.BorderWidth.RunningValue;
                }
                
                if (iLineWidth > 0)
                {
                    using (Pen tablePen = new Pen(drawColor, iLineWidth))
                    {
                        graf.DrawRectangle(tablePen, rectDraw);
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed, so a partly drawn table can remain.
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

    }
}
