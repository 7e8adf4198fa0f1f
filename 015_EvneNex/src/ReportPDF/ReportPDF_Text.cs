using System;
using System.Collections.Generic;
using System.Linq;
using EvneNex;
using EvneNex.Reports;
using EvneNex.Elements;
using NorsaTec;

using SysG = System.Drawing;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ReportPDF
{
    /// <summary>
    /// Draws one text field, or one table cell when IsTable is set, as word-wrapped lines in the
    /// PDF.
    /// </summary>
    class ReportPDF_Text
    {
        public static void Draw(iTextSharp.text.Document doc, PdfContentByte cb, iTextSharp.text.Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReport Report, ITReportObject_Text text, bool IsTable, iTextSharp.text.Rectangle rectTable, ref int iCellLeft, bool bLastCell, bool bSelected, int iRowNum, string strTableName)
        {
            try
            {
                text.EvaluateProperties(Program, bEvaluate);
                if (text.ObjectHidden.RunningValue && bEvaluate)
                    return;

                string strCurValue = "";
                if (IsTable == true)
                {
                    // Cells in a table can be image-based, instead of just text.  Either way, just pick a persistent variable
                    // named ImageName or VariableName and set that to the name of a script token that points to a persistent
                    // storage variable the script knows about.
                    if (text.UseFixedText.RunningValue == true)
                    {
                        // A cell's fixed-text script runs once per row with a TableRow value, so
                        // each row can show a different result.
                        if (text.FixedText != null && text.FixedText.PropertyScript != null && text.FixedText.PropertyScript.Length > 0 && bEvaluate)
                        {
                            System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                            dic["TableRow"] = iRowNum.ToString();
                            strCurValue = Program.ClientExecutePropertyScript(text.FixedText, null, null, dic, null);
                        }
                        else
                            strCurValue = text.FixedText.RunningValue;
                    }
                    else if (bEvaluate == true)
                    {
                        // Current value is relative to our row
                        strCurValue = Program.ScriptTables.TableGetField(strTableName, iRowNum.ToString(), text.VariableField.RunningValue);
                    }
                    else
                    {
                        // Design View, use the script field as a fixed "example"
                        strCurValue = text.VariableField.RunningValue;
                    }
                }
                else if (text.UseFixedText.RunningValue == true || !bEvaluate)
                {
                    strCurValue = text.FixedText.RunningValue;
                }
                else
                {
                    // The design value is copied into the property script so it runs as a script
                    // expression each time.
                    text.VariableField.PropertyScript = text.VariableField.DesignValue;
                    text.VariableField.EvaluateProperty(Program, null);
                    strCurValue = text.VariableField.RunningValue;
                }

                // Figure out the scaling factors, from the page size in the report
                // to the actual size of the target image
                double dScaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
                double dScaleY = rectBounds.Height / Report.ReportHeight.DesignValue;

                // Adjust for the size of the actual bitmap in the report (since it's
                // designed with arbitrary width and height defined by the designer)
                int iLeft = (int)(text.Left.RunningValue * dScaleX + rectBounds.Left);
                int iBottom = (int)((Report.ReportHeight.DesignValue - text.Top.RunningValue) * dScaleY + rectBounds.Bottom); // PDF is left,bottom instead of left,top
                int iWidth = (int)(text.Width.RunningValue * dScaleX);
                int iHeight = (int)(text.Height.RunningValue * dScaleY);

                // See if this field is positioned relative to another table.  We only support
                // variable length tables that grow downward here, so adjust the text position
                // based on the current record number of the containing table
                if (text.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate)
                {
                    ITReportObject_Table tRelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(text.RelativeTo.DesignValue);
                    if (tRelativeTable != null)
                    {
                        int iRecordNum = Program.ScriptTables.TableRowCount(text.RelativeTo.DesignValue);
                        if (iRecordNum > 1)
                        {
                            int iTableHeight = (int)(tRelativeTable.Height.DesignValue * dScaleY);
                            iTableHeight *= (iRecordNum - 1);
                            iBottom -= iTableHeight;
                        }
                    }
                }

                // Apply adjustments for table
                if (IsTable == true)
                {
                    // Tables are composite elements, so each text element inside a table needs to be adjusted so subsequent cells
                    // aren't drawn overlapping each other.
                    iLeft = iCellLeft;
                    // A cell takes its top, height and left edge from the current row rectangle
                    // and the running left, not from its own design position.
                    iBottom = (int)rectTable.Top;
                    if (bLastCell == true)
                    {
                        // Make sure columns fill the entire width
                        iWidth = (int)rectTable.Width - iCellLeft + (int)rectTable.Left;
                    }
                    iHeight = (int)rectTable.Height;
                    // Passing the running left back by ref lets the next cell start where this one
                    // ends.
                    iCellLeft = iCellLeft + iWidth;
                }

                Rectangle rectText = new Rectangle(iLeft, iBottom - iHeight, iLeft + iWidth, iBottom);

                // Adjust for font point size
                double dPixelSize = 0;
                // For inch and centimetre reports the font height is already in points; for pixel
                // reports it is scaled from 300 dpi to 72 points per inch.
                switch (Report.ReportUnits.RunningValue)
                {
                    case ITReport.ReportUnitsEnum.Inches:
                        dPixelSize = text.FontHeight.RunningValue;
                        break;
                    case ITReport.ReportUnitsEnum.Centimeters:
                        dPixelSize = text.FontHeight.RunningValue;
                        break;
                    case ITReport.ReportUnitsEnum.Pixels:
                        // For example, a 50-pixel font gives 50 * 72 / 300 = 12 points, before the
                        // 0.75 factor.
                        dPixelSize = (text.FontHeight.RunningValue * 72.0 / 300.0);
                        break;
                }

                dPixelSize *= 0.75; // Adjust font to be a more appropriate size for the DPI - don't ask me why this isn't automatic

                // Background color, if any
                if (text.BackgroundColor.RunningValue.A != 0)
                {
                    cb.SetColorStroke(new iTextSharp.text.BaseColor(text.BackgroundColor.RunningValue));
                    cb.SetColorFill(new iTextSharp.text.BaseColor(text.BackgroundColor.RunningValue));
                    cb.MoveTo(rectText.Left, rectText.Top);
                    cb.LineTo(rectText.Left, rectText.Bottom);
                    cb.LineTo(rectText.Right, rectText.Bottom);
                    cb.LineTo(rectText.Right, rectText.Top);
                    // The background is both filled and stroked, so its edge gets the current line
                    // width in the background colour.
                    cb.ClosePathFillStroke();  
                }

                // Border?
                int iBorderWidth = text.BorderWidth.RunningValue;
                if (iBorderWidth > 0)
                {
                    cb.SetColorStroke(new iTextSharp.text.BaseColor(text.BorderColor.RunningValue));
                    cb.SetLineWidth(iBorderWidth);
                    cb.MoveTo(rectText.Left, rectText.Top);
                    cb.LineTo(rectText.Left, rectText.Bottom);
                    cb.LineTo(rectText.Right, rectText.Bottom);
                    cb.LineTo(rectText.Right, rectText.Top);
                    cb.ClosePath();
                    cb.Stroke();
                }

                string strFontName = "Helvetica";
                if (text.FontSelection.RunningValue == ITReport.FontOptions.TimesRoman)
                    strFontName = "Times";
                else if (text.FontSelection.RunningValue == ITReport.FontOptions.Courier)
                    strFontName = "Courier";

                // To get the line width, we have to set the final width to the dots per inch - and since no report is 1:1
                // width/height ratio, this wouldn't work, so we have to assume the renderer (aka a SysG.Graphics object) is
                // working with 300dpi attacked to an 8x11.5 inch page.  So we set the width and height to 300 times this amount
                // for an accurate representation; then we scale back down to the actual size.
                int iPixelWidth = (int)(dPixelSize * 300 / 72);
                int iTestWidth = (int)(text.Width.RunningValue * 300);
                // Apply 80% adjustment for the font bounding boxes
                int iTestHalfHieght = (int)(iTestWidth * 0.8);

                // Get the string, split into lines using the helper routine in the Report_Text code, the same way the report
                // preview code does
                SysG.Size sizeText;
                ReportImage.ReportImage_Text rImageText = new ReportImage.ReportImage_Text();
                // Splitting is left to the image renderer's routine, so PDF and preview wrap text
                // the same way.
                System.Collections.Generic.List<ReportImage.ReportImage_Text.SplitLine> vLines = rImageText.SplitTextIntoLines(text, iPixelWidth, iTestHalfHieght, strCurValue, out sizeText);

                // After lining up all the lines as they're wrapped by the word wrap code, figure out the proper text size, base on
                // the built in deltas for ascender and descender (spaces below base line and above max cap height)
                SysG.Size sizeTotalText = new SysG.Size(sizeText.Width * 72 / 300, sizeText.Height * 72 / 300);

                // Get total height and begin padding
                int iStartY = 0;
                switch (text.TextAlignment.RunningValue)
                {
                    case ITElement.ElementAlignment.UpperLeft:
                    case ITElement.ElementAlignment.UpperCenter:
                    case ITElement.ElementAlignment.UpperRight:
                        iStartY = iBottom;
                        break;
                    case ITElement.ElementAlignment.MiddleLeft:
                    case ITElement.ElementAlignment.Center:
                    case ITElement.ElementAlignment.MiddleRight:
                        // Middle alignment starts half of the unused height below the top.
                        iStartY = iBottom - (iHeight - sizeTotalText.Height) / 2;
                        break;
                    case ITElement.ElementAlignment.LowerLeft:
                    case ITElement.ElementAlignment.LowerCenter:
                    case ITElement.ElementAlignment.LowerRight:
                        // An empty value draws no lines, whatever the alignment.
                        iStartY = iBottom - (iHeight - sizeTotalText.Height - (sizeTotalText.Height / 2));
                        break;
                }

                // Get aligment
                int iFormatFlags = 0;
                switch (text.TextAlignment.RunningValue)
                {
                    case ITElement.ElementAlignment.UpperLeft:
                    case ITElement.ElementAlignment.MiddleLeft:
                    case ITElement.ElementAlignment.LowerLeft:
                        iFormatFlags = Element.ALIGN_LEFT;
                        break;
                    case ITElement.ElementAlignment.UpperCenter:
                    case ITElement.ElementAlignment.Center:
                    case ITElement.ElementAlignment.LowerCenter:
                        iFormatFlags = Element.ALIGN_CENTER;
                        break;
                    case ITElement.ElementAlignment.UpperRight:
                    case ITElement.ElementAlignment.MiddleRight:
                    case ITElement.ElementAlignment.LowerRight:
                        iFormatFlags = Element.ALIGN_RIGHT;
                        break;
                }

                // Font bold/underline/italic state?  Do last, immediately before creating font.
                int iDecoration = Font.NORMAL;
                if (text.FontBold.RunningValue == true)
                    iDecoration |= Font.BOLD;

                if (text.FontItalic.RunningValue == true)
                    iDecoration |= Font.ITALIC;

                if (text.FontUnderline.RunningValue == true)
                    iDecoration |= Font.UNDERLINE;

                // For each line...
                iTextSharp.text.BaseColor tclr = new iTextSharp.text.BaseColor(text.TextColor.RunningValue);
                // Only base fonts are used (Helvetica, Times, Courier), chosen by name through
                // FontFactory.
                Font fTheFont = FontFactory.GetFont(strFontName, (float)dPixelSize, iDecoration, tclr);

                int iLine = 0;
                foreach (ReportImage.ReportImage_Text.SplitLine pline in vLines)
                {
                    ColumnText ct = new ColumnText(cb);
                    Phrase myText = new Phrase(pline.Text, fTheFont);
                    // Each line gets a column exactly one font size tall, stepping down by the
                    // font size each time; lines that are too long are not wrapped again here.
                    ct.SetSimpleColumn(myText, rectText.Left, iStartY - iLine, rectText.Right, iStartY - iLine - (float)dPixelSize, (float)dPixelSize, iFormatFlags);
                    ct.Go();
                    iLine += (int)dPixelSize;
                }
            }
            catch (Exception exErr)
            {
                ErrorLogging.LogException(exErr);
            }
        }
    }
}
