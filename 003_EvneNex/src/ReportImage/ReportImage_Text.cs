/*
 * Renders one text object onto a GDI+ surface, either on its own or as a table cell. Draw first
 * picks the string: fixed text, a row-aware script, a script-table field, or an evaluated
 * variable. It then scales the object's geometry, or takes it from the table row and the running
 * cell position, and converts the font height for the report's units. Next it fills the
 * background, draws the border, wraps the string with TextRenderCE, places the wrapped block by
 * the alignment setting and draws each line. SplitTextIntoLines uses the same font choice and
 * wrapping to return line texts and widths without drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LandaTro;

namespace ReportImage
{
    internal class ReportImage_Text
    {
        /// <summary>
        /// rectTable, iCellLeft, bLastCell, iRowNum and strTableName matter only when IsTable is
        /// true. iCellLeft is read as this cell's left edge and written back as the next cell's
        /// left edge.
        /// </summary>
        public static void Draw(Graphics graf, 
            Rectangle rectBounds, 
            EvneNex.ITProgramCore Program, 
            bool bEvaluate, 
            EvneNex.Reports.ITReport Report, 
            EvneNex.Reports.ITReportObject_Text text,
            bool IsTable, 
            Rectangle rectTable, 
            ref int iCellLeft, 
            bool bLastCell,
            bool bSelected,
            int iRowNum,
            string strTableName)
        {
            try
            {
                text.EvaluateProperties(Program, bEvaluate);
                if (text.ObjectHidden.RunningValue == true)
                {
                    return;
                }

                string strDrawText = "";
                if(IsTable)
                {
                    // Design mode always shows the fixed text, so no table field is looked up
                    // while editing.
                    if (text.UseFixedText.RunningValue || ( bEvaluate == false) )
                    {
                        if ((text.FixedText != null) && (text.FixedText.PropertyScript != null) && (text.FixedText.PropertyScript.Length > 0))
                        {
                            // The script sees the current 1-based row as the TableRow variable, so
                            // a fixed-text cell can still vary per row.
                            Dictionary<string, string> dictStartVariables = new Dictionary<string, string>();
                            dictStartVariables["TableRow"] = iRowNum.ToString();

                            strDrawText = Program.ClientExecutePropertyScript(text.FixedText, null, null, dictStartVariables, null);
                        }
                        else
                        {
                            strDrawText = text.FixedText.RunningValue;
                        }
                    }
                    else
                    {
                        // Looks up the column named by VariableField in the row given by iRowNum,
                        // which is passed as a string.
                        strDrawText = Program.ScriptTables.TableGetField(strTableName, iRowNum.ToString(), text.VariableField.RunningValue);
                    }
                }
                else
                {
                    if (text.UseFixedText.RunningValue || (bEvaluate == false))
                    {
                        strDrawText = text.FixedText.RunningValue;
                    }
                    else
                    {
                        // The design value is copied into the property's script before evaluation,
                        // so the field entry itself runs as the script and its result becomes the
                        // text.
                        text.VariableField.PropertyScript = text.VariableField.DesignValue;
                        text.VariableField.EvaluateProperty(Program, null);

                        strDrawText = text.VariableField.RunningValue;
                    }
                }

                double dXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
                double dYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

                int iLeft = (int)(text.Left.RunningValue * dXRatio);
                int iTop = (int)(text.Top.RunningValue * dYRatio);
                int iWidth = (int)(text.Width.RunningValue * dXRatio);
                int iHeight = (int)(text.Height.RunningValue * dYRatio);

                if (IsTable)
                {
                    // Use widths and heights set up in table, not in text object
                    iLeft = iCellLeft;
                    iTop = rectTable.Top;
                    // The last cell stretches to the table's right edge. For a table at left 100
                    // and width 400, with cells ending at 250, the last cell gets width 400 - 250
                    // + 100 = 250 and ends at 500.
                    if (bLastCell)
                    {
                        iWidth = rectTable.Width - iCellLeft + rectTable.Left;
                    }
                    iHeight = rectTable.Height;

                    // Written back through ref for the next cell in the row.
                    iCellLeft = iCellLeft + iWidth;
                }

                Rectangle rectDraw = new Rectangle(iLeft, iTop, iWidth, iHeight);

                int iFontHeight = 0;

                // The scaled height is truncated to an integer before the unit divisor. With a
                // ratio of 100 per inch, a 12-unit font gives 1200 / 72 = 16 pixels. Units not
                // listed leave the height at 0.
                switch (Report.ReportUnits.DesignValue)
                {
                    case EvneNex.Reports.ITReport.ReportUnitsEnum.Centimeters:
                        iFontHeight = (int)(text.FontHeight.RunningValue * dYRatio) / 28; break;
                    case EvneNex.Reports.ITReport.ReportUnitsEnum.Inches:
                        iFontHeight = (int)(text.FontHeight.RunningValue * dYRatio) / 72; break;
                    case EvneNex.Reports.ITReport.ReportUnitsEnum.Pixels:
                        iFontHeight = (int)(text.FontHeight.RunningValue * dYRatio); break;
                }

                // A fully transparent background colour skips the fill.
                if (text.BackgroundColor.RunningValue.A != 0)
                {
                    using (Brush b = new SolidBrush(text.BackgroundColor.RunningValue))
                    {
                        graf.FillRectangle(b, rectDraw);
                    }
                }
                // The order is background, then border, then text, so the text stays on top of
                // both.
                if(text.BorderWidth.RunningValue > 0)
                {
                    using (Pen p = new Pen(text.BorderColor.RunningValue, text.BorderWidth.RunningValue))
                    {
                        graf.DrawRectangle(p, rectDraw);
                    }
                }
                // Fonts other than the two named options fall back to Arial. SplitTextIntoLines
                // repeats this mapping, so the two must be kept in step.
                string strFont = "Arial";

                if (text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.TimesRoman)
                {
                    strFont = "Times New Roman";
                }
                else if (text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.Courier)
                {
                    strFont = "Courier New";
                }

                using (TextRenderCE render = new TextRenderCE(strFont,
                                                            iFontHeight,
                                                            0,
                                                            text.FontBold.RunningValue,
                                                            text.FontItalic.RunningValue,
                                                            text.FontUnderline.RunningValue, false))
                {
                    int iOutputX = 0;
                    int iOutputY = 0;

                    render.UseMeasureString = true;

                    System.Drawing.Size OutputTextSize = new Size();
                    List<LandaTro.TextRenderCE.TextLine> listSplitText = new List<LandaTro.TextRenderCE.TextLine>();

                    // Wraps the string to the box size and returns the overall block size plus
                    // each line with its own size. All the placement below is driven by these
                    // sizes.
                    render.SplitText(graf, iWidth, iHeight, strDrawText, out OutputTextSize, out listSplitText);

                    // Places the whole block inside the box; unlisted values fall to the
                    // middle-centre case. For a 200×100 box and a 120×40 block centred, output
                    // starts 40 right and 30 down from the box corner. A block larger than the box
                    // gives negative offsets and spills past the edges.
                    switch(text.TextAlignment.RunningValue)
                    {
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                            iOutputX = iLeft;
                            iOutputY = iTop;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                            iOutputX = iLeft + ((iWidth - OutputTextSize.Width) / 2);
                            iOutputY = iTop;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                            iOutputX = iLeft + (iWidth - OutputTextSize.Width);
                            iOutputY = iTop;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                            iOutputX = iLeft;
                            iOutputY = iTop + ((iHeight - OutputTextSize.Height) / 2);
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleCenter:
                        default:
                            iOutputX = iLeft + ((iWidth - OutputTextSize.Width) / 2);
                            iOutputY = iTop + ((iHeight - OutputTextSize.Height) / 2);
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                            iOutputX = iLeft + (iWidth - OutputTextSize.Width);
                            iOutputY = iTop + ((iHeight - OutputTextSize.Height) / 2);
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                            iOutputX = iLeft;
                            iOutputY = iTop + (iHeight - OutputTextSize.Height);
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                            iOutputX = iLeft + ((iWidth - OutputTextSize.Width) / 2);
                            iOutputY = iTop + (iHeight - OutputTextSize.Height);
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                            iOutputX = iLeft + (iWidth - OutputTextSize.Width);
                            iOutputY = iTop + (iHeight - OutputTextSize.Height);
                            break;
                    }

                    int iOutY = 0;
                    int iOutAdjustLeft = 0;
                    foreach (TextRenderCE.TextLine t in listSplitText)
                    {
                        // Aligns each line within the block. Centred lines shift by half the spare
                        // width (a 120-wide block and an 80-wide line give 20); right-aligned
                        // lines shift by all of it.
                        switch (text.TextAlignment.RunningValue)
                        {
                            case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                            case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                            case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                                iOutAdjustLeft = 0;
                                break;
                            case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                            case EvneNex.Elements.ITElement.ElementAlignment.MiddleCenter:
                            case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                            default:
                                iOutAdjustLeft = (OutputTextSize.Width - t.TextSize.Width) / 2;
                                break;
                            case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                            case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                            case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                                iOutAdjustLeft = (OutputTextSize.Width - t.TextSize.Width);
                                break;
                        }
                        using (Brush br = new SolidBrush(text.TextColor.RunningValue))
                        {
                            graf.DrawString(t.Text, render.FromHandle(), br, iOutputX + iOutAdjustLeft, iOutputY + iOutY);
                        }
                        // Lines stack downward by each line's own measured height.
                        iOutY += t.TextSize.Height;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the text may be partly drawn.
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Result holder for SplitTextIntoLines, holding one wrapped line and its measured pixel
        /// width.
        /// </summary>
        public class SplitLine
        {
            public int LineWidth = 0;
            public string Text = "";
        }

        /// <summary>
        /// Wraps text with the same font settings Draw uses. It returns the lines with their
        /// widths, and the overall block size through OutputTextSize. On an error it returns the
        /// list built so far and may leave OutputTextSize at 0×0.
        /// </summary>
        public List<SplitLine> SplitTextIntoLines(EvneNex.Reports.ITReportObject_Text Text,
                                                     int iFontPixelHeight,
                                                     int iAreaPixelWidth,
                                                     string strText,
                                                     out Size OutputTextSize)
        {
            List<SplitLine> retList = new  List<SplitLine>();
            OutputTextSize = new Size();

            try
            {
                // The scratch bitmap only supplies a Graphics for measuring. A width of zero or
                // less makes the Bitmap constructor throw, which lands in the catch and returns an
                // empty list.
                using (Bitmap drawing = new Bitmap(iAreaPixelWidth, 100))
                {
                    using (Graphics g = Graphics.FromImage(drawing))
                    {
                        string strFont = "Arial";

                        if (Text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.TimesRoman)
                        {
                            strFont = "Times New Roman";
                        }
                        else if (Text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.Courier)
                        {
                            strFont = "Courier New";
                        }


                        using (TextRenderCE render = new TextRenderCE(strFont,
                                                                    iFontPixelHeight,
                                                                    0,
                                                                    Text.FontBold.RunningValue,
                                                                    Text.FontItalic.RunningValue,
                                                                    Text.FontUnderline.RunningValue, false))
                        {

                            System.Drawing.Size LineSize = new Size();
                            List<LandaTro.TextRenderCE.TextLine> SplitText = new List<LandaTro.TextRenderCE.TextLine>();
                            // Draw passes the box height here, but this call passes a very large
                            // fixed height, so the split is set by the width rather than by a box
                            // height.
                            render.SplitText(g, iAreaPixelWidth, 99999, strText, out LineSize, out SplitText);

                            OutputTextSize = LineSize;

                            foreach (LandaTro.TextRenderCE.TextLine l in SplitText)
                            {
                                SplitLine s = new SplitLine();
                                s.Text = l.Text;
                                s.LineWidth = l.TextSize.Width;

                                retList.Add(s);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return retList;
        }
    }

}
