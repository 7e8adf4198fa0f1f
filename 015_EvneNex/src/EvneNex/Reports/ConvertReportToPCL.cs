namespace EvneNex.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using EvneNex;
    using NorsaTec;

    /// <summary>
    /// This class is used to convert an ITB Report to a PCL report for printing
    /// </summary>
    class ConvertReportToPCL
    {
        /// <summary>
        /// This function is used to convert the internal report name to PCL and save it to the
        /// indicated output file.
        /// </summary>
        /// <param name="Program">The program controller object</param>
        /// <param name="strReportName">The previously loaded internal report name</param>
        /// <param name="strOutputFilename">The filename that will be created and contain the PCL</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <returns>TRUE if conversion was successfull, else FALSE</returns>
        static public bool ConvertReportInternalToPCL(ITProgramCore Program, string strReportName, string strOutputFilename, int iDPU)
        {
            bool bConverted = false;
            try
            {
                // Get the report from the listReport object using the report name
                ITReport Report = Program.listReports.GetReportByName(strReportName);
                // An unknown report name returns false without logging.
                if (Report != null)
                {
                    // Use the internal routine to convert the report
                    bConverted = ConvertToPCL(Program, Report, strOutputFilename, iDPU);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and reported as false rather than thrown to the caller.
                ErrorLogging.LogException(e);
            }
            return bConverted;
        }

        /// <summary>
        /// This function is used to convert a report file to PCL and save it to
        /// the output file
        /// </summary>
        /// <param name="Program">The program controller object used for script evaluations</param>
        /// <param name="strReportFile">The report file listing that is to be converted</param>
        /// <param name="strOutputFilename">The file to save the PCL results to</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <returns>TRUE if successfull else FALSE</returns>
        static public bool ConvertReportFileToPCL(ITProgramCore Program, string strReportFile, string strOutputFilename, int iDPU)
        {
            bool bConverted = false;

            try
            {
                // Prepare the filename
                string strFile = Program.ConvertPathToITBPath(strReportFile, true);

                // Open up the report file
                Archiver.ArchiverLoad Loader = new Archiver.ArchiverLoad();
                // An archive that fails to open returns false without logging.
                if (Loader.OpenArchive(strFile))
                {
                    // Prepare the report object
                    ITReport Report = new ITReport();

                    // Load in the report
                    Report.Load(Loader);

                    if (Report != null)
                    {
                        // Use the internal to convert the report
                        bConverted = ConvertToPCL(Program, Report, strOutputFilename, iDPU);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return bConverted;
        }

        /// <summary>
        /// This function will return the default DPU resolution to use when items are placing on the PCL stream
        /// </summary>
        /// <param name="Report">The report being printed/converted</param>
        /// <returns>The DPU resolution</returns>
        static public int GetDefaultDPU(ITReport Report)
        {
            int iRet = 0;

            // The design-time unit picks the scale. Centimeters give 118 dots per unit, which is
            // close to 300 / 2.54, so both metric and inch layouts land on the same 300-dot grid
            // used by the setup commands in ConvertToPCL.
            switch (Report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Centimeters:
                    iRet = 118;
                    break;
                case ITReport.ReportUnitsEnum.Inches:
                    iRet = 300;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                // Pixels and any unknown unit return 1, so callers multiply by 1 and the design
                // values pass through unchanged as dot positions.
                default:
                    // Not supported
                    iRet = 1;
                    break;
            }

            return iRet;
        }

        #region protected methods

        /// <summary>
        /// This function takes the report and converts it to PCL format and saves the
        /// results to the indicated output file
        /// </summary>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object of the loaded report to convert</param>
        /// <param name="strOutputFilename">The output file to save the report out to</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <returns>TRUE if conversion was successful else FALSE</returns>
        static private bool ConvertToPCL(ITProgramCore Program, ITReport Report, string strOutputFilename, int iDPU)
        {
            // Prepare return value
            bool bRet = false;

            try
            {
                // First check to see if we are using the default DPU (i.e. not set)
                if (iDPU == 0) iDPU = GetDefaultDPU(Report);

                // Prepare output filename
                string strFile = Program.ConvertPathToITBPath(strOutputFilename, true);

                // Now evaluate the report
                Report.EvaluateProperties(Program, true);
                
                // And walk the report
                using (PCLWriter pcl = new PCLWriter(strFile))
                {
                    // Startup stuff
                    pcl.EscapedWrite("E");
                    // The page setup commands are sent once, before any object, so every later
                    // position and raster command is read against the same page and unit settings.
                    // They must stay ahead of the object loop.
                    pcl.EscapedWrite("&l0L");
                    pcl.EscapedWrite("&l1H");
                    pcl.EscapedWrite("*t300R");
                    pcl.EscapedWrite("&l1X");
                    pcl.EscapedWrite("&u300D");

                    // Walk the objects
                    for (int i = 0; i < Report.listReportObjects.Count; i++)
                    {
                        ITReportObject Obj = Report.listReportObjects.GetObjectAt(i);

                        // Write out the element
                        OutputObject(pcl, Program, Report, iDPU, 0, 0, Obj);
                    }

                    // Make sure we reset to end of stream
                    pcl.EscapedWrite("E");

                    // Finish the report
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return bRet;
        }

        /// <summary>
        /// This function is used to convert a ITReportObject to PCL
        /// </summary>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Obj">The object to convert</param>
        static private void OutputObject(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject Obj)
        {
            // Types not listed here are ignored and produce no output.
            if (Obj is ITReportObject_Text)
            {
                OutputObject_Text(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Text);
            }
            else if (Obj is ITReportObject_Image)
            {
                OutputObject_Image(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Image);
            }
            else if (Obj is ITReportObject_Box)
            {
                OutputObject_Box(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Box);
            }
            else if (Obj is ITReportObject_Table)
            {
                OutputObject_Table(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Table);
            }
            else if (Obj is ITReportObject_Barcode)
            {
                OutputObject_Barcode(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Barcode);
            }
            else if (Obj is ITReportObject_Subreport)
            {
                OutputObject_Subreport(pcl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Subreport);
            }
        }

        /// <summary>
        /// This function will convert a unit to a pixel value based upon the passed in DPU
        /// </summary>
        /// <param name="dUnits">The units being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <returns>The pixel conversion</returns>
        static private int UnitsToPixels(double dUnits, int iDPU)
        {
            // The cast truncates toward zero rather than rounding. For example, 1.999 in at 300
            // DPU gives 599.7, which becomes 599. Offsets built by adding several converted values
            // can drift by a dot per term for this reason.
            return (int)(dUnits * iDPU);
        }

        /// <summary>
        /// This function is used to dump out the text object as PCL
        /// </summary>
        /// <remarks>
        /// <b>References:</b><br/>
        /// HP PCL and PJL Reference (4th Edition) available online here as well: http://h20000.www2.hp.com/bc/docs/support/SupportManual/bpl13206/bpl13206.pdf
        /// </remarks>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Text">The text object to convert</param>
        static private void OutputObject_Text(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Text Text)
        {
            // Set default return
            if (Text == null) return;

            // Evaluate the item
            Text.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Text.ObjectHidden.RunningValue) return;

            // Default to Arial
            string strFont = "A";
            bool bScalable = false;
            if (Text.FontSelection.RunningValue == ITReport.FontOptions.TimesRoman) strFont = "T";
            else if (Text.FontSelection.RunningValue == ITReport.FontOptions.Courier) strFont = "L";

            // Output font information
            pcl.EscapedWrite("(s");
            // Each font letter picks its own typeface string. Only the non-Courier choices are
            // treated as scalable with proportional spacing.
            switch (strFont)
            {
                case "L":
                    pcl.WriteString("0");
                    break;
                case "A":
                    pcl.WriteString("16602");
                    bScalable = true;
                    break;
                case "T":
                    pcl.WriteString("4101");
                    bScalable = true;
                    break;
            }
            pcl.WriteString("T");
            if (bScalable)
                pcl.EscapedWrite("(s1P"); // Proportional spacing
            else
                pcl.EscapedWrite("(s0P"); // Fixed spacing
            double dFontPt = 0;
            switch (Report.ReportUnits.RunningValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    dFontPt = Text.FontHeight.RunningValue;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    dFontPt = Text.FontHeight.RunningValue;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    // For pixel layouts the font height is taken as dots at 300 per inch and
                    // turned into points. For example, 40 × 72 / 300 = 9.6 pt before the 0.75
                    // factor. Inch and centimeter layouts take FontHeight as points directly.
                    dFontPt = (double)Text.FontHeight.RunningValue * 72 / 300;
                    break;
            }
            // Every font height is scaled by 0.75 before it is sent. For example, a 12 pt design
            // height goes out as "9.0".
            dFontPt *= 0.75;
            // The height uses one decimal place, formatted with the invariant culture.
            pcl.EscapedWrite(string.Format("(s{0}V", dFontPt.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)));
            pcl.EscapedWrite(string.Format("(s{0}B", (Text.FontBold.RunningValue)?3:0));
            pcl.EscapedWrite(string.Format("(s{0}S", (Text.FontItalic.RunningValue)?1:0));
            // Underline is turned on or explicitly off for every object, so the setting never
            // carries over from the previous object.
            if (Text.FontUnderline.RunningValue)
                pcl.EscapedWrite("&d0D");
            else
                pcl.EscapedWrite("&d@");
            
            // Calculate locations
            int iLeft = (int)(Text.Left.RunningValue * iDPU);
            iLeft += iXOrigin;
            int iTop = (int)(Text.Top.RunningValue * iDPU);
            iTop += iYOrigin;

            // Check to see if we are relative to a table to move down
            if (Text.RelativeTo.DesignValue.Trim().Length > 0)
            {
                // Check to see if it matches a report table
                ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(Text.RelativeTo.DesignValue);
                if (Table != null)
                {
                    // Count the number of rows returned, default to 1 row minimum
                    int iRows = Program.ScriptTables.TableRowCount(Text.RelativeTo.DesignValue);
                    // The match goes through the script table name in RelativeTo, not through the
                    // report object name. If no report table uses that script table, the object
                    // stays at its design position.
                    if (iRows > 1)
                    {
                        int iOffset = UnitsToPixels(Table.Height.RunningValue, iDPU);
                        iOffset *= (iRows - 1);

                        // Adjust Y location
                        iTop += iOffset;
                    }
                }
            }

            // Prepare variable containing the string
            string strText = "";
            if (Text.UseFixedText.RunningValue) strText = Text.FixedText.RunningValue;
            else
            {
                // The design expression is set as the script before evaluation, so the field
                // always takes its value from its design-time expression.
                Text.VariableField.PropertyScript = Text.VariableField.DesignValue;
                Text.VariableField.EvaluateProperty(Program, null);
                strText = Text.VariableField.RunningValue;
            }

            // Convert the font measure (72 PPI) to the resolution (300 PPI for now)
            int iFontPCL = (int)(dFontPt * 300 / 72);
            // Get the width of the box
            int iWidth = (int)(Text.Width.RunningValue * iDPU);
            int iHeight = (int)(Text.Height.RunningValue * iDPU);
            // Start with the max size allowable then enlarge from there for text wrapping
            int iTestHeight = (int)(iWidth * 0.8);
            Size szActual;

            // Split the text up
            ReportImage.ReportImage_Text ITR = new ReportImage.ReportImage_Text();
            List<ReportImage.ReportImage_Text.SplitLine> listLines = ITR.SplitTextIntoLines(Text, iFontPCL, iTestHeight, strText, out szActual);

            // Print background
            if (Text.BackgroundColor.RunningValue.A != 0)
            {
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                // Convert the color to a shading percentage
                int iShadingPercent = Text.BackgroundColor.RunningValue.R +
                                      Text.BackgroundColor.RunningValue.G +
                                      Text.BackgroundColor.RunningValue.B;
                // R+G+B runs from 0 to 765, and dividing by 7.68 maps it to roughly 0–99, which is
                // then inverted to a shading percent. White (765) gives 99, then 1. Mid gray (384)
                // gives 50, then 50. Black gives 0, then 100. Alpha is only checked for 0 and is
                // otherwise ignored.
                iShadingPercent = (int)(iShadingPercent / 7.68);
                // Since we are doing white to black, reverse it
                iShadingPercent = 100 - iShadingPercent;
                // The fill rectangle is the full box, not the measured text extent, so the shading
                // covers the whole design area.
                pcl.EscapedWrite(string.Format("*c{0}a{1}b", iWidth.ToString(), iHeight.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}G", iShadingPercent.ToString()));
                pcl.EscapedWrite(string.Format("*c2P"));
            }


            // Given the alignment start placing the text
            int iStartX = 0;
            int iStartY = 0;
            switch (Text.TextAlignment.RunningValue)
            {
                case Elements.ITElement.ElementAlignment.UpperLeft:
                    iStartX = iLeft;
                    iStartY = iTop;
                    break;
                case Elements.ITElement.ElementAlignment.UpperCenter:
                    // Centering halves the spare room with integer division. For example, a
                    // 600-dot box with 400-dot text starts 100 dots in. Text wider than the box
                    // gives a negative offset and starts left of the box.
                    iStartX = iLeft + ((iWidth - szActual.Width) / 2);
                    iStartY = iTop;
                    break;
                case Elements.ITElement.ElementAlignment.UpperRight:
                    iStartX = iLeft + (iWidth - szActual.Width);
                    iStartY = iTop;
                    break;
                case Elements.ITElement.ElementAlignment.MiddleLeft:
                    iStartX = iLeft;
                    iStartY = iTop + ((iHeight - szActual.Height) / 2);
                    break;
                case Elements.ITElement.ElementAlignment.Center:
                // Any alignment not listed falls back to middle-center placement.
                default:
                    iStartX = iLeft + ((iWidth - szActual.Width) / 2);
                    iStartY = iTop + ((iHeight - szActual.Height) / 2);
                    break;
                case Elements.ITElement.ElementAlignment.MiddleRight:
                    iStartX = iLeft + (iWidth - szActual.Width);
                    iStartY = iTop + ((iHeight - szActual.Height) / 2);
                    break;
                case Elements.ITElement.ElementAlignment.LowerLeft:
                    iStartX = iLeft;
                    iStartY = iTop + (iHeight - szActual.Height);
                    break;
                case Elements.ITElement.ElementAlignment.LowerCenter:
                    iStartX = iLeft + ((iWidth - szActual.Width) / 2);
                    iStartY = iTop + (iHeight - szActual.Height);
                    break;
                case Elements.ITElement.ElementAlignment.LowerRight:
                    iStartX = iLeft + (iWidth - szActual.Width);
                    iStartY = iTop + (iHeight - szActual.Height);
                    break;
            }

            // The first line is placed one line step below the start, so iStartY works as the top
            // of the text block and each written position is a baseline.
            int iInputY = iFontPCL;
            int iInputX = 0;
            foreach (ReportImage.ReportImage_Text.SplitLine Line in listLines)
            {
                // Get the room of the whitespace on the side of the text
                int iWidthOfLine = (int)(Line.LineWidth * 1.2);
                // Format the alignment appropriately
                switch (Text.TextAlignment.RunningValue)
                {
                    case Elements.ITElement.ElementAlignment.UpperLeft:
                    case Elements.ITElement.ElementAlignment.MiddleLeft:
                    case Elements.ITElement.ElementAlignment.LowerLeft:
                        iInputX = 0;
                        break;
                    // The default label shares the center case, so unknown alignments center each
                    // line.
                    default:
                    case Elements.ITElement.ElementAlignment.UpperCenter:
                    case Elements.ITElement.ElementAlignment.Center:
                    case Elements.ITElement.ElementAlignment.LowerCenter:
                        // Each line is centered inside the measured text block, not the box. The
                        // block itself was already positioned inside the box above.
                        iInputX = (szActual.Width - iWidthOfLine) / 2;
                        break;
                    case Elements.ITElement.ElementAlignment.UpperRight:
                    case Elements.ITElement.ElementAlignment.MiddleRight:
                    case Elements.ITElement.ElementAlignment.LowerRight:
                        iInputX = szActual.Width - iWidthOfLine;
                        break;
                }

                pcl.EscapedWrite(string.Format("*p{0}X", (iStartX + iInputX).ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", (iStartY + iInputY).ToString()));
                pcl.WriteString(Line.Text);

                iInputY += iFontPCL;
            }

            // Add borders if applicable
            if (Text.BorderWidth.RunningValue > 0)
            {
                // For now we are going to broken line for each side since HP PCL does not have a border around an area command
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                // Each side is a filled rectangle that is BorderWidth dots thick, drawn inward
                // from the top and left edges. The bottom and right edges start at iTop + iHeight
                // and iLeft + iWidth, so they sit outside the box. BorderWidth is used as dots
                // with no DPU scaling.
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Text.BorderWidth.RunningValue.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Text.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", (iTop + iHeight).ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Text.BorderWidth.RunningValue.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", (iLeft + iWidth).ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Text.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
            }
        }

        /// <summary>
        /// This function is used to dump out the image object as PCL
        /// </summary>
        /// <remarks>
        /// <b>References:</b><br/>
        /// HP PCL and PJL Reference (4th Edition) available online here as well: http://h20000.www2.hp.com/bc/docs/support/SupportManual/bpl13206/bpl13206.pdf
        /// </remarks>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Image">The image object to convert</param>
        static private void OutputObject_Image(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Image Image)
        {
            // Set default return
            if (Image == null) return;

            // Evaluate the item
            Image.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Image.ObjectHidden.RunningValue) return;
            
            // Calculate locations
            int iLeft = (int)(Image.Left.RunningValue * iDPU);
            iLeft += iXOrigin;
            int iTop = (int)(Image.Top.RunningValue * iDPU);
            iTop += iYOrigin;

            // Check to see if we are relative to a table to move down
            if (Image.RelativeTo.DesignValue.Trim().Length > 0)
            {
                // Check to see if it matches a report table
                ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(Image.RelativeTo.DesignValue);
                if (Table != null)
                {
                    // Count the number of rows returned, default to 1 row minimum
                    int iRows = Program.ScriptTables.TableRowCount(Image.RelativeTo.DesignValue);
                    if (iRows > 1)
                    {
                        int iOffset = UnitsToPixels(Table.Height.RunningValue, iDPU);
                        iOffset *= (iRows - 1);

                        // Adjust Y location
                        iTop += iOffset;
                    }
                }
            }

            // Calculate where the image is at
            string strImageFile = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, false);
            // The image path is first resolved with the second argument false. Only if no file
            // exists there is it resolved again with true.
            if (!System.IO.File.Exists(strImageFile))
                strImageFile = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, true);
                
            int iWidth = (int)(Image.Width.RunningValue * iDPU);
            int iHeight = (int)(Image.Height.RunningValue * iDPU);
            byte[] data = null;
            int iActualWidth = 0;
            int iActualHeight = 0;
            // Nothing is written when conversion fails, so a missing or unreadable image leaves no
            // trace in the output.
            if (ReportImage.ReportImage_Image.ConvertImageToBits(strImageFile, iWidth, iHeight, out data, out iActualWidth, out iActualHeight))
            {
                // Mode 6
                pcl.EscapedWrite("*t300R");   // Resolution
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));   // Position
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));    // Position
                pcl.EscapedWrite("*r1A");     // Turns on raster graphic
                pcl.EscapedWrite("&*b0M");    // Sets 1 byte/pixel output in monchrome I think

                // Calcuate the whole byte size of the channel
                int iWidthData = (iWidth + 7) / 8;
                for (int i = 0; i < iActualHeight - 1; i++)
                {
                    pcl.EscapedWrite(string.Format("*b{0}W", iWidthData.ToString()));
                    for (int j = 0; j < iWidthData; j++)
                    {
                        // Each byte is inverted before it is written, so the bit sense in the
                        // converted data is flipped for the printer.
                        pcl.WriteByte((byte)(data[(i * iActualWidth) + j] ^ 0xFF));
                    }
                }

                // The raster mode is ended after the rows so later text and rectangle commands are
                // read normally again.
                pcl.EscapedWrite("*rC");     // Turns off raster graphic
            }
        }


        /// <summary>
        /// This function is used to dump out the box as PCL
        /// </summary>
        /// <remarks>
        /// <b>References:</b><br/>
        /// HP PCL and PJL Reference (4th Edition) available online here as well: http://h20000.www2.hp.com/bc/docs/support/SupportManual/bpl13206/bpl13206.pdf
        /// </remarks>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Box">The box object to convert</param>
        static private void OutputObject_Box(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Box Box)
        {
            // Set default return
            if (Box == null) return;

            // Evaluate the item
            Box.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Box.ObjectHidden.RunningValue) return;

            // Calculate locations
            int iLeft = (int)(Box.Left.RunningValue * iDPU);
            iLeft += iXOrigin;
            int iTop = (int)(Box.Top.RunningValue * iDPU);
            iTop += iYOrigin;

            // Check to see if we are relative to a table to move down
            if (Box.RelativeTo.DesignValue.Trim().Length > 0)
            {
                // Check to see if it matches a report table
                ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(Box.RelativeTo.DesignValue);
                if (Table != null)
                {
                    // Count the number of rows returned, default to 1 row minimum
                    int iRows = Program.ScriptTables.TableRowCount(Box.RelativeTo.DesignValue);
                    if (iRows > 1)
                    {
                        int iOffset = UnitsToPixels(Table.Height.RunningValue, iDPU);
                        iOffset *= (iRows - 1);

                        // Adjust Y location
                        iTop += iOffset;
                    }
                }
            }

            // Calculate for four brackets
            int iWidth = (int)(Box.Width.RunningValue * iDPU);
            int iHeight = (int)(Box.Height.RunningValue * iDPU);
            // The line midpoints subtract half the border width, so a horizontal or vertical line
            // is centered on the box's middle. For example, a 100-dot box with a 4-dot line starts
            // 48 dots in.
            int iMidY = iTop + (iHeight / 2) - (Box.BorderWidth.RunningValue / 2);
            int iMidX = iLeft + (iWidth / 2) - (Box.BorderWidth.RunningValue / 2);
            // A border width of 0 or less draws nothing for any box type, including plain lines.
            if (Box.BorderWidth.RunningValue > 0)
            {
                // The shape is chosen from the design value, so a script cannot change the box
                // type at run time.
                switch (Box.BoxType.DesignValue)
                {
                    // The four sides are drawn as separate rectangles, like the text borders. The
                    // bottom and right sides start on the far edges.
                    case ITReportObject_Box.BoxTypes.Box:
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Box.BorderWidth.RunningValue.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Box.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", (iTop + iHeight).ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Box.BorderWidth.RunningValue.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", (iLeft + iWidth).ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Box.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
                        break;
                    case ITReportObject_Box.BoxTypes.HorzLine:
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iMidY.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Box.BorderWidth.RunningValue.ToString()));
                        break;
                    case ITReportObject_Box.BoxTypes.VertLine:
                        pcl.EscapedWrite(string.Format("*p{0}X", iMidX.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Box.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
                        break;
                }
            }
        }

        /// <summary>
        /// This function is used to dump out the table as PCL
        /// </summary>
        /// <remarks>
        /// <b>References:</b><br/>
        /// HP PCL and PJL Reference (4th Edition) available online here as well: http://h20000.www2.hp.com/bc/docs/support/SupportManual/bpl13206/bpl13206.pdf
        /// </remarks>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Table">The table object to convert</param>
        static private void OutputObject_Table(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Table Table)
        {
            // Set default return
            if (Table == null) return;

            // Evaluate the item
            Table.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Table.ObjectHidden.RunningValue) return;
            
            // Calcuate left
            int iLeft = (int)(Table.Left.RunningValue * iDPU);
            iLeft += iXOrigin;
            int iTop = (int)(Table.Top.RunningValue * iDPU);
            iTop += iYOrigin;

            // Check to see if we are relative to a table to move down
            if (Table.RelativeTo.DesignValue.Trim().Length > 0)
            {
                // Check to see if it matches a report table
                ITReportObject_Table Table2 = Report.listReportObjects.GetReportTableUsingScriptTable(Table.RelativeTo.DesignValue);
                if (Table2 != null)
                {
                    // Count the number of rows returned, default to 1 row minimum
                    int iRelativeRows = Program.ScriptTables.TableRowCount(Table.RelativeTo.DesignValue);
                    if (iRelativeRows > 1)
                    {
                        int iOffset = UnitsToPixels(Table2.Height.RunningValue, iDPU);
                        iOffset *= (iRelativeRows - 1);

                        // Adjust Y location, including any remaining space left over from VARs in the last pass
                        iTop += iOffset;
                        // Unlike the other object types, a relative table also shifts iYOrigin.
                        // Its repeated rows restart from iTop, but any later use of iYOrigin in
                        // this method sees the pushed-down origin as well.
                        iYOrigin += iOffset;
                    }
                }
            }

            // Calculate the height of the table
            int iWidth = (int)(Table.Width.RunningValue * iDPU);
            int iHeight = (int)(Table.Height.RunningValue * iDPU);   // Size of one row of the table

            // Determine how many rows
            int iRows = 1;
            // A table with no script table name is drawn as a single row. Otherwise the script row
            // count decides, so a count of 0 draws no rows and gives a zero-height outer border.
            if (Table.TableName.DesignValue.Trim().Length > 0)
                iRows = Program.ScriptTables.TableRowCount(Table.TableName.DesignValue);

            // Set the height real quick
            iHeight = (UnitsToPixels(Table.Height.RunningValue, iDPU)) * iRows;

            // Print borders of top
            if (Table.BorderWidth.RunningValue > 0)
            {
                // For now we are going to broken line for each side since HP PCL does not have a border around an area command
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Table.BorderWidth.RunningValue.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Table.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", (iTop + iHeight).ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidth.ToString(), Table.BorderWidth.RunningValue.ToString()));
                pcl.EscapedWrite(string.Format("*p{0}X", (iLeft + iWidth).ToString()));
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Table.BorderWidth.RunningValue.ToString(), iHeight.ToString()));
            }

            // Begin generation
            for (int i = 0; i < iRows; i++)
            {
                // The left edge is reset at the start of every row, because the cell loop below
                // advances iLeft by each cell width.
                iLeft = UnitsToPixels(Table.Left.RunningValue, iDPU);
                iLeft += iXOrigin;

                for (int j = 0; j < Table.listCells.Count; j++)
                {
                    // Cells are evaluated again on every row, so their properties are refreshed
                    // for each row.
                    ITReportObject_TableCell Cell = Table.listCells.GetObjectAt(j) as ITReportObject_TableCell;
                    bool bLastColumn = (j == (Table.listCells.Count - 1));

                    // Evaluate the item
                    Cell.EvaluateProperties(Program, true);

                    // Determine fixed text or variable
                    string strText = "";
                    if (Cell.UseFixedText.RunningValue)
                    {
                        // A fixed text with a script is run per row, so it can vary by row.
                        // Without a script, the same evaluated text repeats on every row.
                        if ((Cell.FixedText != null) && (Cell.FixedText.PropertyScript != null) && (Cell.FixedText.PropertyScript.Length > 0))
                        {
                            Dictionary<string, string> dictVars = new Dictionary<string, string>();
                            // TableRow is passed to fixed-text scripts as a 1-based row number, so
                            // row index 0 is exposed as "1". This matches the 1-based row key used
                            // in TableGetField below.
                            dictVars["TableRow"] = (i + 1).ToString();
                            strText = Program.ClientExecutePropertyScript(Cell.FixedText, null, null, dictVars, null);
                        }
                        else strText = Cell.FixedText.RunningValue;
                    }
                    else strText = Program.ScriptTables.TableGetField(Table.TableName.DesignValue, (i + 1).ToString(), Cell.VariableField.RunningValue);

                    // Default to Arial
                    string strFont = "A";
                    bool bScalable = false;
                    if (Cell.FontSelection.RunningValue == ITReport.FontOptions.TimesRoman) strFont = "T";
                    else if (Cell.FontSelection.RunningValue == ITReport.FontOptions.Courier) strFont = "L";

                    // Output font information
                    pcl.EscapedWrite("(s");
                    switch (strFont)
                    {
                        case "L":
                            pcl.WriteString("0");
                            break;
                        case "A":
                            pcl.WriteString("16602");
                            bScalable = true;
                            break;
                        case "T":
                            pcl.WriteString("4101");
                            bScalable = true;
                            break;
                    }
                    pcl.WriteString("T");
                    if (bScalable)
                        pcl.EscapedWrite("(s1P"); // Proportional spacing
                    else
                        pcl.EscapedWrite("(s0P"); // Fixed spacing
                    double dFontPt = 0;
                    switch (Report.ReportUnits.RunningValue)
                    {
                        case ITReport.ReportUnitsEnum.Inches:
                            dFontPt = Cell.FontHeight.RunningValue;
                            break;
                        case ITReport.ReportUnitsEnum.Centimeters:
                            dFontPt = Cell.FontHeight.RunningValue;
                            break;
                        case ITReport.ReportUnitsEnum.Pixels:
                            dFontPt = (double)Cell.FontHeight.RunningValue * 72 / 300;
                            break;
                    }
                    dFontPt *= 0.75;
                    pcl.EscapedWrite(string.Format("(s{0}V", dFontPt.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)));
                    pcl.EscapedWrite(string.Format("(s{0}B", (Cell.FontBold.RunningValue) ? 3 : 0));
                    pcl.EscapedWrite(string.Format("(s{0}S", (Cell.FontItalic.RunningValue) ? 1 : 0));
                    if (Cell.FontUnderline.RunningValue)
                        pcl.EscapedWrite("&d0D");
                    else
                        pcl.EscapedWrite("&d@");
                    
                    // Convert the font measure (72 PPI) to the resolution (300 PPI for now)
                    int iFontPCL = (int)(dFontPt * 300 / 72);
                    // Get the width of the box
                    int iWidthBox = (int)(Cell.Width.RunningValue * iDPU);
                    // The last column stretches or shrinks to end exactly at the table's right
                    // edge, which absorbs any rounding or width mismatch from earlier cells. For
                    // example, with the table left at 1 in, width 5 in, DPU 300 and origin 0, the
                    // right edge is 1800. If iLeft is 1200 at that point, the width becomes 600.
                    if (bLastColumn) iWidthBox = (UnitsToPixels(Table.Left.RunningValue, iDPU) + iXOrigin + UnitsToPixels(Table.Width.RunningValue, iDPU) - iLeft);
                    int iHeightBox = (int)(Table.Height.RunningValue * iDPU);
                    // Start with the max size allowable then enlarge from there for text wrapping
                    int iTestHeight = (int)(iWidthBox * 0.8);
                    Size szActual;

                    // Split the text up
                    ReportImage.ReportImage_Text ITR = new ReportImage.ReportImage_Text();
                    List<ReportImage.ReportImage_Text.SplitLine> listLines = ITR.SplitTextIntoLines(Cell, iFontPCL, iTestHeight, strText, out szActual);

                    // Print background
                    if (Cell.BackgroundColor.RunningValue.A != 0)
                    {
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        // Convert the color to a shading percentage
                        int iShadingPercent = Cell.BackgroundColor.RunningValue.R +
                                              Cell.BackgroundColor.RunningValue.G +
                                              Cell.BackgroundColor.RunningValue.B;
                        iShadingPercent = (int)(iShadingPercent / 7.68);
                        // Since we are doing white to black, reverse it
                        iShadingPercent = 100 - iShadingPercent;
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b", iWidthBox.ToString(), iHeightBox.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}G", iShadingPercent.ToString()));
                        pcl.EscapedWrite(string.Format("*c2P"));
                    }


                    // Given the alignment start placing the text
                    int iStartX = 0;
                    int iStartY = 0;
                    switch (Cell.TextAlignment.RunningValue)
                    {
                        case Elements.ITElement.ElementAlignment.UpperLeft:
                            iStartX = iLeft;
                            iStartY = iTop;
                            break;
                        case Elements.ITElement.ElementAlignment.UpperCenter:
                            iStartX = iLeft + ((iWidthBox - szActual.Width) / 2);
                            iStartY = iTop;
                            break;
                        case Elements.ITElement.ElementAlignment.UpperRight:
                            iStartX = iLeft + (iWidthBox - szActual.Width);
                            iStartY = iTop;
                            break;
                        case Elements.ITElement.ElementAlignment.MiddleLeft:
                            iStartX = iLeft;
                            iStartY = iTop + ((iHeightBox - szActual.Height) / 2);
                            break;
                        case Elements.ITElement.ElementAlignment.Center:
                        default:
                            iStartX = iLeft + ((iWidthBox - szActual.Width) / 2);
                            iStartY = iTop + ((iHeightBox - szActual.Height) / 2);
                            break;
                        case Elements.ITElement.ElementAlignment.MiddleRight:
                            iStartX = iLeft + (iWidthBox - szActual.Width);
                            iStartY = iTop + ((iHeightBox - szActual.Height) / 2);
                            break;
                        case Elements.ITElement.ElementAlignment.LowerLeft:
                            iStartX = iLeft;
                            iStartY = iTop + (iHeightBox - szActual.Height);
                            break;
                        case Elements.ITElement.ElementAlignment.LowerCenter:
                            iStartX = iLeft + ((iWidthBox - szActual.Width) / 2);
                            iStartY = iTop + (iHeightBox - szActual.Height);
                            break;
                        case Elements.ITElement.ElementAlignment.LowerRight:
                            iStartX = iLeft + (iWidthBox - szActual.Width);
                            iStartY = iTop + (iHeightBox - szActual.Height);
                            break;
                    }

                    int iInputY = iFontPCL;
                    int iInputX = 0;
                    foreach (ReportImage.ReportImage_Text.SplitLine Line in listLines)
                    {
                        // Get the room of the whitespace on the side of the text
                        int iWidthOfLine = (int)(Line.LineWidth * 1.2);
                        // Format the alignment appropriately
                        switch (Cell.TextAlignment.RunningValue)
                        {
                            case Elements.ITElement.ElementAlignment.UpperLeft:
                            case Elements.ITElement.ElementAlignment.MiddleLeft:
                            case Elements.ITElement.ElementAlignment.LowerLeft:
                                iInputX = 0;
                                break;
                            default:
                            case Elements.ITElement.ElementAlignment.UpperCenter:
                            case Elements.ITElement.ElementAlignment.Center:
                            case Elements.ITElement.ElementAlignment.LowerCenter:
                                iInputX = (szActual.Width - iWidthOfLine) / 2;
                                break;
                            case Elements.ITElement.ElementAlignment.UpperRight:
                            case Elements.ITElement.ElementAlignment.MiddleRight:
                            case Elements.ITElement.ElementAlignment.LowerRight:
                                iInputX = szActual.Width - iWidthOfLine;
                                break;
                        }

                        pcl.EscapedWrite(string.Format("*p{0}X", (iStartX + iInputX).ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", (iStartY + iInputY).ToString()));
                        pcl.WriteString(Line.Text);

                        iInputY += iFontPCL;
                    }

                    // Add borders if applicable
                    if (Cell.BorderWidth.RunningValue > 0)
                    {
                        // For now we are going to broken line for each side since HP PCL does not have a border around an area command
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidthBox.ToString(), Cell.BorderWidth.RunningValue.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Cell.BorderWidth.RunningValue.ToString(), iHeightBox.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", (iTop + iHeightBox).ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", iWidthBox.ToString(), Cell.BorderWidth.RunningValue.ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}X", (iLeft + iWidthBox).ToString()));
                        pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                        pcl.EscapedWrite(string.Format("*c{0}a{1}b0P", Cell.BorderWidth.RunningValue.ToString(), iHeightBox.ToString()));
                    }

                    // Increment position
                    iLeft += UnitsToPixels(Cell.Width.RunningValue, iDPU);
                }

                // Rows are stacked one row height apart, for example 75 dots for a 0.25 in row at
                // 300 DPU.
                iTop += UnitsToPixels(Table.Height.RunningValue, iDPU);
            }
        }

        /// <summary>
        /// This function is used to dump out the barcode object as PCL
        /// </summary>
        /// <remarks>
        /// <b>References:</b><br/>
        /// HP PCL and PJL Reference (4th Edition) available online here as well: http://h20000.www2.hp.com/bc/docs/support/SupportManual/bpl13206/bpl13206.pdf
        /// </remarks>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Barcode">The barcode object to convert</param>
        static private void OutputObject_Barcode(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Barcode Barcode)
        {
            // Set default return
            if (Barcode == null) return;

            // Evaluate the item
            Barcode.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Barcode.ObjectHidden.RunningValue) return;

            // Calculate locations
            int iLeft = (int)(Barcode.Left.RunningValue * iDPU);
            iLeft += iXOrigin;
            int iTop = (int)(Barcode.Top.RunningValue * iDPU);
            iTop += iYOrigin;

            // Check to see if we are relative to a table to move down
            if (Barcode.RelativeTo.DesignValue.Trim().Length > 0)
            {
                // Check to see if it matches a report table
                ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(Barcode.RelativeTo.DesignValue);
                if (Table != null)
                {
                    // Count the number of rows returned, default to 1 row minimum
                    int iRows = Program.ScriptTables.TableRowCount(Barcode.RelativeTo.DesignValue);
                    if (iRows > 1)
                    {
                        int iOffset = UnitsToPixels(Table.Height.RunningValue, iDPU);
                        iOffset *= (iRows - 1);

                        // Adjust Y location
                        iTop += iOffset;
                    }
                }
            }

            // Prepare variable containing the string
            string strText = "";
            if (Barcode.UseFixedText.RunningValue) strText = Barcode.FixedText.RunningValue;
            else
            {
                // The design value is copied into the script before evaluating, so the variable
                // field is always read from its design-time expression.
                Barcode.VariableField.PropertyScript = Barcode.VariableField.DesignValue;
                Barcode.VariableField.EvaluateProperty(Program, null);
                strText = Barcode.VariableField.RunningValue;
            }


            // Write the barcode to a internal graphic
            int iWidth = (int)(Barcode.Width.RunningValue * iDPU);
            int iHeight = (int)(Barcode.Height.RunningValue * iDPU);
            byte[] data = null;
            int iActualWidth = 0;
            int iActualHeight = 0;
            // The barcode is rendered to 1-bit data first and is only emitted when rendering
            // succeeds. An empty or invalid value therefore produces no output.
            if (ReportImage.ReportImage_Barcode.BarcodeTo1Bit(Barcode, strText, iWidth, iHeight, out data, out iActualWidth, out iActualHeight))
            {
                // Mode 6
                pcl.EscapedWrite("*t300R");   // Resolution
                pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));   // Position
                pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));    // Position
                pcl.EscapedWrite("*r1A");     // Turns on raster graphic
                pcl.EscapedWrite("&*b0M");    // Sets 1 byte/pixel output in monchrome I think

                // Write each row of the raster data
                for (int i = 0; i < iActualHeight - 1; i++)
                {
                    // Each row transfer is declared with iActualWidth bytes and then writes that
                    // many bytes from the row, with data indexed as iActualWidth bytes per row.
                    pcl.EscapedWrite(string.Format("*b{0}W", iActualWidth.ToString()));
                    for (int j = 0; j < iActualWidth; j++)
                    {
                        // Inverted like image data so the bit sense matches the printer.
                        pcl.WriteByte((byte)(data[(i * iActualWidth) + j] ^ 0xFF));
                    }
                }

                pcl.EscapedWrite("*rC");     // Turns off raster graphic
            }
        }

        /// <summary>
        /// This function is used to dump out the subreport object as PCL
        /// </summary>
        /// <param name="pcl">The PCL file object</param>
        /// <param name="Program">The program object being used for script evaluations</param>
        /// <param name="Report">The report object being converted</param>
        /// <param name="iDPU">The resolution of dots per unit or 0/1 for DPI</param>
        /// <param name="iXOrigin">The X Origin of the report</param>
        /// <param name="iYOrigin">The Y Origin of the report</param>
        /// <param name="Subreport">The subreport object to convert</param>
        static private void OutputObject_Subreport(PCLWriter pcl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Subreport Subreport)
        {
            // Set default return
            if (Subreport == null) return;

            // Evaluate the item
            Subreport.EvaluateProperties(Program, true);

            // Do not care if it is hidden
            if (Subreport.ObjectHidden.RunningValue) return;

            // Get the report object
            ITReport ReportObj = Program.listReports.GetReportByName(Subreport.ReportName.DesignValue);

            // If not found, keep going
            if (ReportObj != null)
            {
                // Calcuate locations
                int iLeft = (int)(Subreport.Left.RunningValue * iDPU);
                iLeft += iXOrigin;
                int iTop = (int)(Subreport.Top.RunningValue * iDPU);
                iTop += iYOrigin;

                // Check to see if we are relative to a table to move down
                if (Subreport.RelativeTo.DesignValue.Trim().Length > 0)
                {
                    // Check to see if it matches a report table
                    ITReportObject_Table Table = Report.listReportObjects.GetReportTableUsingScriptTable(Subreport.RelativeTo.DesignValue);
                    if (Table != null)
                    {
                        // Count the number of rows returned, default to 1 row minimum
                        int iRows = Program.ScriptTables.TableRowCount(Subreport.RelativeTo.DesignValue);
                        if (iRows > 1)
                        {
                            int iOffset = UnitsToPixels(Table.Height.RunningValue, iDPU);
                            iOffset *= (iRows - 1);

                            // Adjust Y location
                            iTop += iOffset;
                        }
                    }
                }

                // Print background
                if ((ReportObj.BackgroundColor.RunningValue.A != 0) && (ReportObj.BackgroundColor.RunningValue != Color.White))
                {
                    pcl.EscapedWrite(string.Format("*p{0}X", iLeft.ToString()));
                    pcl.EscapedWrite(string.Format("*p{0}Y", iTop.ToString()));
                    // Convert the color to a shading percentage
                    int iShadingPercent = ReportObj.BackgroundColor.RunningValue.R +
                                          ReportObj.BackgroundColor.RunningValue.G +
                                          ReportObj.BackgroundColor.RunningValue.B;
                    iShadingPercent = (int)(iShadingPercent / 7.68);
                    // Since we are doing white to black, reverse it
                    iShadingPercent = 100 - iShadingPercent;
                    // The shaded area uses the subreport object's own size, not the size of the
                    // referenced report.
                    int iWidth = (int)(Subreport.Width.RunningValue * iDPU);
                    int iHeight = (int)(Subreport.Height.RunningValue * iDPU);
                    pcl.EscapedWrite(string.Format("*c{0}a{1}b", iWidth.ToString(), iHeight.ToString()));
                    pcl.EscapedWrite(string.Format("*c{0}G", iShadingPercent.ToString()));
                    pcl.EscapedWrite(string.Format("*c2P"));
                }

                // Evaluate any of the internal objects
                for (int i = 0; i < ReportObj.listReportObjects.Count; i++)
                {
                    ITReportObject Obj = ReportObj.listReportObjects.GetObjectAt(i);

                    // Write out the element
                    OutputObject(pcl, Program, ReportObj, iDPU, iLeft, iTop, Obj);
                }
            }
        }
        #endregion protected methods
    }
}
