/*
 * Converts a report layout into a ZPL label program written to a file. ConvertReportInternalToZPL
 * finds the report by name and ConvertReportFileToZPL loads it from an archive; both hand it to
 * ConvertToZPL, and a thrown exception is logged and gives false. ConvertToZPL makes two passes
 * over the report's objects. The first downloads each visible image, including images in visible
 * subreports at any depth, as a ~DGIMG<n> graphic. The second opens the label with ^XA, writes the
 * setup commands and sends each object through OutputObject to the writer for its type. The two
 * passes share a ref image counter that is reset between them, so both must visit visible images
 * in the same order for the nth ^XGIMG recall to name the nth download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

using TalnoVik;


using NorsaTec;


namespace EvneNex.Reports
{
    /// <summary>
    /// All members are static and no fields are kept. State moves between the methods only through
    /// parameters, mainly the shared StreamWriter and the ref image counter.
    /// </summary>
    class ConvertReportToZPL
    {
        /// <summary>
        /// Resolves strReportName through Program.listReports and converts that report. Returns
        /// false when no report has that name, or when an exception escapes; the exception is
        /// logged, not rethrown. The printer-setting strings are written into ZPL commands as
        /// given, and an iDPU of 0 lets ConvertToZPL pick the report's default factor.
        /// </summary>
        public static bool ConvertReportInternalToZPL(ITProgramCore Program, string strReportName,
            string strOutputFilename,
            string strHeat, string strSpeed, string strPrintMode, string strMediaTracking,
            string strMediaType, int iDPU, string strExtraCommands)
        {
            bool bRetValue = false;
            try
            {
                ITReport rptConvert = Program.listReports.GetReportByName(strReportName);
                if (rptConvert != null)
                {
                    bRetValue = ConvertToZPL(Program, rptConvert, strOutputFilename,
                        strHeat, strSpeed, strPrintMode, strMediaTracking,
                        strMediaType, iDPU, strExtraCommands);
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
            return bRetValue;
        }

        /// <summary>
        /// Loads the report from an archive file instead of the report list, then converts it the
        /// same way. Subreports inside the loaded report are still looked up by name in
        /// Program.listReports during conversion, so they are printed only if a report with that
        /// name exists there.
        /// </summary>
        public static bool ConvertReportFileToZPL(ITProgramCore Program, string strReportFile,
            string strOutputFilename,
            string strHeat, string strSpeed, string strPrintMode, string strMediaTracking,
            string strMediaType, int iDPU, string strExtraCommands)
        {
            bool bRetValue = false;
            try
            {
                string sPath = Program.ConvertPathToITBPath(strReportFile, true);
                EvneNex.Archiver.ArchiverLoad archLoadFile = new EvneNex.Archiver.ArchiverLoad();
                // If OpenArchive returns false, no load is attempted and the result stays false.
                if (archLoadFile.OpenArchive(sPath))
                {
                    ITReport rptConvert = new ITReport();
                    rptConvert.Load(archLoadFile);
                    if (rptConvert != null)
                    {
                        bRetValue = ConvertToZPL(Program, rptConvert, strOutputFilename,
                            strHeat, strSpeed, strPrintMode, strMediaTracking,
                            strMediaType, iDPU, strExtraCommands);
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
            return bRetValue;
        }

        #region DPU Functions
        /// <summary>
        /// Supplies the factor that report coordinates and sizes are multiplied by to get label
        /// dots, used when the caller passes 0. The choice follows the design-time unit:
        /// centimeters give 118, inches 300, and pixels or any other unit 1, so pixel layouts pass
        /// through unchanged. Example: an inch report with an object at Left 0.5 places it at 0.5 *
        /// 300 = 150 dots.
        /// </summary>
        public static int GetDefaultDPU(ITReport Report)
        {
            int DPU = 0;
            switch (Report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Centimeters:
                    DPU = 118;
                    break;
                case ITReport.ReportUnitsEnum.Inches:
                    DPU = 300;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                default:
                    DPU = 1;
                    break;
            }
            return DPU;
        }
        #endregion DPU Functions

        #region ZPL Conversion Functions
        /// <summary>
        /// Writes one complete label program to the output file and returns true only once ^XZ has
        /// been written without an exception. Exceptions are logged and give false. The writer sits
        /// in a using block, so whatever was written before a failure stays in the file. The order
        /// is fixed: image downloads first, then ^XA and setup, then fields, then ^XZ.
        /// </summary>
        private static bool ConvertToZPL(ITProgramCore Program, ITReport Report,
            string strOutputFilename,
            string strHeat, string strSpeed, string strPrintMode, string strMediaTracking,
            string strMediaType, int iDPU, string strExtraCommands)
        {
            bool bRetValue = false;

            try
            {
                // Validate DPU
                if (iDPU == 0)
                {
                    // A caller value of 0 means no factor was chosen, so the report's unit decides
                    // it; any nonzero value is used as given.
                    iDPU = GetDefaultDPU(Report);
                }

                // Output file
                string sOutputFile = Program.ConvertPathToITBPath(strOutputFilename, true);

                // The report's properties are evaluated before anything is written. Later steps
                // read running values such as ReportUnits.RunningValue when they size fonts.
                Report.EvaluateProperties(Program, true);

                // Opening the writer creates the file or overwrites an existing one. Every writer
                // method below appends to this single stream.
                using (StreamWriter zplFile = new StreamWriter(sOutputFile))
                {
                    // Loop through the report to output the image file
                    int iImageNumber = 0;
                    // First pass: download every image as ~DGIMG<n> before ^XA opens the label.
                    // Images inside subreports are included, at every nesting level.
                    for (int i = 0; i < Report.listReportObjects.Count; i++)
                    {
                        // Header pass. Each visible image gets a ~DG download here, in the same
                        // object order the drawing pass later follows when it recalls images by
                        // number.
                        ITReportObject_Image vImage = Report.listReportObjects.GetObjectAt(i) as ITReportObject_Image;
                        if (vImage != null)
                        {
                            // The header writer emits no position, so the 0,0 origin passed here
                            // has no effect on the output.
                            OutputObject_ImageHeader(zplFile, Program, Report, iDPU, 0, 0, vImage, ref iImageNumber);
                        }
                        else
                        {
                            // Check if this is a subreport
                            ITReportObject_Subreport vSubreport = Report.listReportObjects.GetObjectAt(i) as ITReportObject_Subreport;
                            if (vSubreport != null)
                            {
                                vSubreport.EvaluateProperties(Program, true);
                                // A hidden subreport is treated like a missing one, just as
                                // OutputObject_Subreport skips hidden subreports. If one pass
                                // skipped a subreport that the other visited, every later image
                                // number would be out of step.
                                ITReport RptSubreport = vSubreport.ObjectHidden.RunningValue ? null : Program.listReports.GetReportByName(vSubreport.ReportName.DesignValue);
                                if (RptSubreport != null)
                                {
                                    for (int j = 0; j < RptSubreport.listReportObjects.Count; j++)
                                    {
                                        ITReportObject_Image vImage2 = RptSubreport.listReportObjects.GetObjectAt(j) as ITReportObject_Image;
                                        if (vImage2 != null)
                                        {
                                            OutputObject_ImageHeader(zplFile, Program, RptSubreport, iDPU, 0, 0, vImage2, ref iImageNumber);
                                        }
                                        else
                                        {
                                            // An object that is not a subreport becomes null
                                            // through the as cast, and OutputSubreportImageHeaders
                                            // returns at once for null, so text, boxes and the
                                            // rest are passed over.
                                            OutputSubreportImageHeaders(zplFile, Program, RptSubreport.listReportObjects.GetObjectAt(j) as ITReportObject_Subreport, iDPU, ref iImageNumber);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Header
                    iImageNumber = 0;
                    // With the counter back at 0, the drawing pass numbers visible images from the
                    // start again, so the nth ^XGIMG names the nth ~DGIMG written above. ^XA opens
                    // the label format, and every command from here up to ^XZ belongs to this one
                    // label.
                    zplFile.WriteLine("^XA");
                    // Each setup string is appended unchanged after its command: ^MM print mode,
                    // ^MN media tracking, ^MT media type, ^MD darkness and ^PR print rate. An
                    // empty string leaves the command with no parameter. ^LH0,0 puts the label
                    // home at the top-left corner, so each ^FO below is measured from there.
                    zplFile.WriteLine("^MM" + strPrintMode);
                    zplFile.WriteLine("^MN" + strMediaTracking);
                    zplFile.WriteLine("^MT" + strMediaType);
                    zplFile.WriteLine("^MD" + strHeat);
                    zplFile.WriteLine("^PR" + strSpeed);
                    zplFile.WriteLine("^LH" + "0,0");
                    // Label length in dots is the design height times the factor, truncated.
                    // Example: a report 2 units tall at factor 300 gives 600 before any table
                    // growth.
                    int iRequiredLength = (int)(Report.ReportHeight.DesignValue * iDPU);
                    // If label tracking is disabled, increase the label length to include space for table objects
                    if (strMediaTracking == "N")
                    {
                        // Find total added height
                        int iDifferenceForTable = 0;
                        // With media tracking "N", the length must also cover tables that grow
                        // downward. Tables are found through the RelativeTo names of objects,
                        // upper-cased and de-duplicated, so two objects naming the same table in
                        // different case count it once. Only tables that some object is placed
                        // relative to are counted.
                        List<string> listTables = new List<string>();
                        for (int i = 0; i < Report.listReportObjects.Count; i++)
                        {
                            ITReportObject vObject = Report.listReportObjects.GetObjectAt(i);
                            if (vObject.RelativeTo.DesignValue.Trim().Length > 0)
                            {
                                if (listTables.Contains(vObject.RelativeTo.DesignValue.ToUpper()) == false)
                                {
                                    listTables.Add(vObject.RelativeTo.DesignValue.ToUpper());
                                }
                            }
                        }
                        foreach (string sTableName in listTables)
                        {
                            // A collected name that matches no table object in this report adds
                            // nothing.
                            ITReportObject_Table vTable = Report.listReportObjects.GetReportTableUsingScriptTable(sTableName);
                            if (vTable != null)
                            {
                                // Get the number of rows
                                int iScriptTableRows = Program.ScriptTables.TableRowCount(sTableName);
                                // The design height already holds one row, so each counted table
                                // adds (rows - 1) times its row height. Example: a row height of
                                // 0.25 at factor 300 is 75 dots; with 5 rows the table adds 4 * 75
                                // = 300, turning ^LL600 into ^LL900. A table with 0 or 1 rows adds
                                // nothing.
                                if (iScriptTableRows > 1)
                                {
                                    int startheight = UnitsToPixels(vTable.Height.RunningValue, iDPU);
                                    startheight *= iScriptTableRows - 1;
                                    iDifferenceForTable += startheight;
                                }
                            }
                        }
                        iRequiredLength = iRequiredLength + iDifferenceForTable;
                    }
                    zplFile.WriteLine("^LL" + iRequiredLength.ToString());
                    // Print width is the design width times the factor, truncated the same way as
                    // the length. Unlike the length, it is not grown for tables.
                    int iRequiredWidth = (int)(Report.ReportWidth.DesignValue * iDPU);
                    zplFile.WriteLine("^PW" + iRequiredWidth.ToString());

                    // Extra commands are written verbatim on their own line, after the setup
                    // commands and before any field.
                    if (strExtraCommands.Length > 0)
                    {
                        zplFile.WriteLine(strExtraCommands);
                    }

                    // Drawing pass. Each top-level object is sent through OutputObject at origin
                    // 0,0; objects inside subreports get their origin from OutputObject_Subreport.
                    for (int i = 0; i < Report.listReportObjects.Count; i++)
                    {
                        ITReportObject vObject = Report.listReportObjects.GetObjectAt(i);
                        OutputObject(zplFile, Program, Report, iDPU, 0, 0, vObject, ref iImageNumber);
                    }
                    // ^XZ ends the label format, and only after it is written does bRetValue
                    // become true.
                    zplFile.WriteLine("^XZ");
                    bRetValue = true;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return bRetValue;
        }
        /// <summary>
        /// Downloads the images of a nested subreport and of any subreports within it, in the
        /// order the drawing pass visits them. Hidden subreports are skipped.
        /// </summary>
        private static void OutputSubreportImageHeaders(StreamWriter zpl, ITProgramCore Program, ITReportObject_Subreport Subreport, int iDPU, ref int iImageNumber)
        {
            if (Subreport == null)
            {
                return;
            }
            // Properties are evaluated before the hidden test so that ObjectHidden holds its
            // running value. OutputObject_Subreport applies the same test in the drawing pass.
            Subreport.EvaluateProperties(Program, true);
            if (Subreport.ObjectHidden.RunningValue)
            {
                return;
            }
            ITReport RptSubreport = Program.listReports.GetReportByName(Subreport.ReportName.DesignValue);
            if (RptSubreport == null)
            {
                return;
            }
            for (int i = 0; i < RptSubreport.listReportObjects.Count; i++)
            {
                ITReportObject vObject = RptSubreport.listReportObjects.GetObjectAt(i);
                if (vObject as ITReportObject_Image != null)
                {
                    OutputObject_ImageHeader(zpl, Program, RptSubreport, iDPU, 0, 0, vObject as ITReportObject_Image, ref iImageNumber);
                }
                else
                {
                    // Recursion reaches subreports nested at any depth. Objects that are neither
                    // images nor subreports become null here and return at the first check.
                    OutputSubreportImageHeaders(zpl, Program, vObject as ITReportObject_Subreport, iDPU, ref iImageNumber);
                }
            }
        }
        /// <summary>
        /// Sends an object to the writer for its concrete type, passing the origin and the shared
        /// counter along. Objects of any other type write nothing. Only the image writers change
        /// the counter, but it is passed to every writer so that subreports can hand it down.
        /// </summary>
        private static void OutputObject(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU,
            int iXOrigin, int iYOrigin, ITReportObject Obj, ref int iImageNumber)
        {
            if (Obj as ITReportObject_Text != null)
            {
                OutputObject_Text(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Text, ref iImageNumber);
            }
            else if (Obj as ITReportObject_Image != null)
            {
                OutputObject_Image(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Image, ref iImageNumber);
            }
            else if (Obj as ITReportObject_Box != null)
            {
                OutputObject_Box(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Box, ref iImageNumber);
            }
            else if (Obj as ITReportObject_Table != null)
            {
                OutputObject_Table(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Table, ref iImageNumber);
            }
            else if (Obj as ITReportObject_Barcode != null)
            {
                OutputObject_Barcode(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Barcode, ref iImageNumber);
            }
            else if (Obj as ITReportObject_Subreport != null)
            {
                OutputObject_Subreport(zpl, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Subreport, ref iImageNumber);
            }
        }
        /// <summary>
        /// Converts a report measure to dots by multiplying and truncating toward zero. Example:
        /// 0.33 at factor 118 is 38.94, which gives 38; -0.5 at 300 gives -150.
        /// </summary>
        private static int UnitsToPixels(double dUnits, int iDPU)
        {
            return (int)(dUnits * iDPU); 
        }

        /// <summary>
        /// Writes a text object as one ZPL field per wrapped line, plus an optional filled
        /// background and an optional border box, in that order: background, lines, border.
        /// ReportImage_Text.SplitTextIntoLines does the wrapping, using the computed font height
        /// and the box width.
        /// </summary>
        private static void OutputObject_Text(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject_Text Text, ref int iImageNumber)
        {
            if (Text == null)
            {
                return;
            }
            Text.EvaluateProperties(Program, true);
            if (Text.ObjectHidden.RunningValue)
            {
                return;
            }

            string strText = "";
            // Fixed text is printed as evaluated. Otherwise the variable field's design value is
            // set as its script and evaluated, and that result becomes the printed text.
            if (Text.UseFixedText.RunningValue)
            {
                strText = Text.FixedText.RunningValue;
            }
            else
            {
                Text.VariableField.PropertyScript = Text.VariableField.DesignValue;
                Text.VariableField.EvaluateProperty(Program, null);
                strText = Text.VariableField.RunningValue;
            }

            int iFontHeight = 0;
            // Font height is converted to dots according to the report unit: for inches FontHeight
            // * factor / 72, for centimeters FontHeight * factor / 28, and for pixels FontHeight *
            // factor. Any other unit leaves it at 0. Example: 12 in an inch report at factor 300
            // gives 12 * 300 / 72 = 50.
            switch (Report.ReportUnits.RunningValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    iFontHeight = Text.FontHeight.RunningValue * iDPU / 72;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    iFontHeight = Text.FontHeight.RunningValue * iDPU / 28;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    iFontHeight = Text.FontHeight.RunningValue * iDPU;
                    break;
            }
            // The height is then cut to 85% in integer steps: 50 * 8.5 = 425, truncated and
            // divided by 10, gives 42. The character width for the scalable font is four fifths of
            // that: 42 * 12 / 15 = 33.6, truncated to 33.
            iFontHeight = ((int)(iFontHeight * 8.5)) / 10;
            int iHeightHSpace = ((int)((((double)iFontHeight * 12) / 15)));

            int iWidth = (int)(Text.Width.RunningValue * iDPU);
            int iHeight = (int)(Text.Height.RunningValue * iDPU);
            Size szTextSize = new Size();

            var RptImageReport = new ReportImage.ReportImage_Text();
            // szTextSize receives the width and height of the whole wrapped block, which the
            // alignment code places inside the box. Each SplitLine carries its own width for
            // per-line alignment.
            List<ReportImage.ReportImage_Text.SplitLine> splitLines = RptImageReport.SplitTextIntoLines(Text, iFontHeight, iWidth, strText, out szTextSize);

            int iCurrentX = (int)(Text.Left.RunningValue * iDPU);
            iCurrentX += iXOrigin;

            // Text element starts off at the top of the page
            int iCurrentY = (int)(Text.Top.RunningValue * iDPU);
            // The box position in dots plus the parent origin, which is nonzero only for objects
            // drawn inside a subreport.
            iCurrentY += iYOrigin;
            // An object placed relative to a script table moves down by one row height for every
            // row beyond the first. Example: a row height of 0.25 at 300 is 75 dots, so 4 rows
            // move it 3 * 75 = 225 dots. The table is looked up among this report's own objects,
            // so inside a subreport it has to be one of the subreport's tables.
            if (Text.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Text.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Text.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        iCurrentY += startheight;
                    }
                }
            }

            //Get the color
            bool bMakeBackground = false;
            // Colors are compared by summing R, G and B. Text brighter than its background, such
            // as white (765) on black (0), gets a filled box and each line is printed reversed
            // with ^FR. Dark text on a light background, or equal sums, prints plainly with no
            // box.
            int iTextColor = Text.TextColor.RunningValue.R + Text.TextColor.RunningValue.G + Text.TextColor.RunningValue.B;
            int iBkColor = Text.BackgroundColor.RunningValue.R + Text.BackgroundColor.RunningValue.G + Text.BackgroundColor.RunningValue.B;
            if (iTextColor > iBkColor)
            {
                bMakeBackground = true;
                zpl.Write("^FO");
                zpl.Write(iCurrentX.ToString());
                zpl.Write(",");
                zpl.Write(iCurrentY.ToString());
                // ^GB with a line thickness equal to the box height fills the whole box, giving
                // the solid background that the reversed text prints over.
                zpl.Write("^GB");
                zpl.Write(iWidth.ToString());
                zpl.Write(",");
                zpl.Write(iHeight.ToString());
                zpl.Write(",");
                zpl.Write(iHeight.ToString());
                zpl.WriteLine(",B^FS");
            }

            // Look at the Aignment options to choose where the text should be inserted
            // and calculate the offset starting location from the X,Y
            int iOffsetX = 0;
            int iOffsetY = 0;
            // The whole text block is aligned inside the box. Left keeps the box X, center adds
            // half the spare width and right adds all of it; the vertical part works the same way
            // with heights. Any other alignment value falls into the centered case. Example: a box
            // 600 wide holding a block 400 wide, centered, starts at X + 100.
            switch (Text.TextAlignment.RunningValue)
            {
                case ITElement.ElementAlignment.UpperLeft:
                    iOffsetX = iCurrentX;
                    iOffsetY = iCurrentY;
                    break;
                case ITElement.ElementAlignment.UpperCenter:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width) / 2;
                    iOffsetY = iCurrentY;
                    break;
                case ITElement.ElementAlignment.UpperRight:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width);
                    iOffsetY = iCurrentY;
                    break;
                case ITElement.ElementAlignment.MiddleLeft:
                    iOffsetX = iCurrentX;
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height) / 2;
                    break;
                case ITElement.ElementAlignment.Center:
                default:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width) / 2;
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height) / 2;
                    break;
                case ITElement.ElementAlignment.MiddleRight:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width);
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height) / 2;
                    break;
                case ITElement.ElementAlignment.LowerLeft:
                    iOffsetX = iCurrentX;
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height);
                    break;
                case ITElement.ElementAlignment.LowerCenter:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width) / 2;
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height);
                    break;
                case ITElement.ElementAlignment.LowerRight:
                    iOffsetX = iCurrentX + (iWidth - szTextSize.Width);
                    iOffsetY = iCurrentY + (iHeight - szTextSize.Height);
                    break;
            }

            int iLineDeltaY = 0;
            int iLineDeltaX = 0;

            foreach (ReportImage.ReportImage_Text.SplitLine vLine in splitLines)
            {
                int iLineWidth = vLine.LineWidth;
                switch (Text.TextAlignment.RunningValue)
                {
                    case ITElement.ElementAlignment.UpperLeft:
                    case ITElement.ElementAlignment.MiddleLeft:
                    case ITElement.ElementAlignment.LowerLeft:
                        iLineDeltaX = 0;
                        break;
                    case ITElement.ElementAlignment.UpperCenter:
                    case ITElement.ElementAlignment.Center:
                    case ITElement.ElementAlignment.LowerCenter:
                    default:
                        iLineDeltaX = ((szTextSize.Width - iLineWidth) / 2);
                        break;
                    case ITElement.ElementAlignment.UpperRight:
                    case ITElement.ElementAlignment.MiddleRight:
                    case ITElement.ElementAlignment.LowerRight:
                        iLineDeltaX = (szTextSize.Width - iLineWidth);
                        break;
                }

                // Image needs to be in the form of ^Fo
                zpl.Write("^FO");
                zpl.Write((iOffsetX + iLineDeltaX).ToString());
                zpl.Write(",");
                zpl.Write((iOffsetY + iLineDeltaY).ToString());

                // Path needs to be in the form of ^ADN,
                if (Text.FontSelection.RunningValue == ITReport.FontOptions.Courier)
                {
                    // For Courier, one of the built-in fonts A, C, F or G is picked, using the
                    // base size paired with each by index. iFontHeight is still written as the
                    // height, so the pick only decides which font is scaled to it.
                    int[] fontwidthArrayFirstRow = { 9, 18, 26, 60 };
                    string[] fontnameArray = { "A", "C", "F", "G" };
                    int[] multiplier = { 0, 0, 0, 0 };

                    // The accepted range runs from 75% of the font height up to, but not
                    // including, 125%. Example: a height of 42 gives 31 up to 52.
                    int iMinMultiplier = (int)(iFontHeight * 0.75);
                    int iMaxMultiplier = (int)(iFontHeight * 1.25);

                    // For each font, the largest whole multiple of its base size inside the range
                    // is kept; the inner loop stops at the first multiple that reaches the upper
                    // bound. Example for 42: base 9 keeps 5 (45), base 18 keeps 2 (36), base 26
                    // jumps from 26 to 52 and keeps 0, and base 60 keeps 0.
                    for (int i = 0; i < fontwidthArrayFirstRow.Length; i++)
                    {
                        // Loop and find the leasted number above iFontHeight
                        for (int j = 1; ; j++)
                        {
                            if ((fontwidthArrayFirstRow[i] * j) >= iMaxMultiplier)
                            {
                                break;
                            }
                            if ((fontwidthArrayFirstRow[i] * j) >= iMinMultiplier)
                            {
                                multiplier[i] = j;
                            }
                        }
                    }
                    // The font with the smallest nonzero multiple wins, and a tie goes to the
                    // earlier font. In the example, base 18 with 2 beats base 9 with 5, so font C
                    // is chosen and ^AC,N,42 is written.
                    int bestfit = -1;
                    for (int i = 0; i < fontwidthArrayFirstRow.Length; i++)
                    {
                        if (multiplier[i] > 0)
                        {
                            if (bestfit < 0)
                            {
                                bestfit = i;
                            }
                            else
                            {
                                if (multiplier[i] < multiplier[bestfit])
                                {
                                    bestfit = i;
                                }
                            }
                        }
                    }
                    // If no base size has a multiple in range, for example with a height of 0,
                    // font A is used.
                    if (bestfit < 0)
                    {
                        bestfit = 0;
                    }

                    zpl.Write("^A");
                    zpl.Write(fontnameArray[bestfit]);
                    zpl.Write(",N,");
                    zpl.Write(iFontHeight.ToString());
                }
                else
                {
                    // Other fonts use scalable font 0 in normal orientation, with the computed
                    // height and the four-fifths width.
                    zpl.Write("^A0,N,");
                    zpl.Write(iFontHeight.ToString());
                    zpl.Write(",");
                    zpl.Write(iHeightHSpace.ToString());
                }

                // ^FR reverses this field so that it prints light over the filled background box
                // drawn earlier.
                if (bMakeBackground)
                {
                    zpl.Write("^FR");
                }

                // ^FD carries the line's text as it is, and ^FS ends the field.
                zpl.Write("^FD");
                zpl.Write(vLine.Text);
                zpl.WriteLine("^FS");

                // Lines are spaced exactly one font height apart, so with a 42-dot font the second
                // line sits 42 dots below the first.
                iLineDeltaY += iFontHeight;
            }

            // The border is drawn last. It is an unfilled box the size of the text box, with the
            // border width as its line thickness, at the same shifted position as the background.
            if (Text.BorderWidth.RunningValue > 0)
            {
                zpl.Write("^FO");
                zpl.Write(iCurrentX.ToString());
                zpl.Write(",");
                zpl.Write(iCurrentY.ToString());
                zpl.Write("^GB");
                zpl.Write(iWidth.ToString());
                zpl.Write(",");
                zpl.Write(iHeight.ToString());
                zpl.Write(",");
                zpl.Write(Text.BorderWidth.RunningValue.ToString());
                zpl.WriteLine(",B^FS");
            }

        }
        /// <summary>
        /// Downloads one image as a ZPL graphic named IMG followed by the current counter. The
        /// image file is converted to one bit per dot at the object's size in dots and written as
        /// hex rows. A hidden image returns before the counter moves, which matches
        /// OutputObject_Image, where hidden images also return before counting.
        /// </summary>
        private static void OutputObject_ImageHeader(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Image Image, ref int iImageNumber)
        {
            if (Image == null)
            {
                return;
            }
            Image.EvaluateProperties(Program, true);
            if (Image.ObjectHidden.RunningValue)
            {
                return;
            }

            int Left = (int)(Image.Left.RunningValue * iDPU);
            int Top = (int)(Image.Top.RunningValue * iDPU);

            // Add in the origin
            Top += iYOrigin;

            if (Image.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Image.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Image.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        Top += startheight;
                    }
                }
            }

            // Convert the image to 2-color bits
            double dImageWidth = Image.Width.RunningValue;
            double dImageHeight = Image.Height.RunningValue;

            // The image path is first converted with false. If no file exists at that result, it
            // is converted again with true, and that second result is used whether or not it
            // exists.
            string ImageFile = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, false);
            if (File.Exists(ImageFile) == false)
            {
                ImageFile = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, true);
            }

            // These sizes in dots, the object's width and height times the factor and truncated,
            // are what the converter receives.
            int iImageWidth = (int)(Image.Width.RunningValue * iDPU);
            int iImageHeight = (int)(Image.Height.RunningValue * iDPU);

            byte[] imageBytes = null;
            int iImageStride = 0;
            int iImageResultHeight = 0;
            // ConvertImageToBits fills a one-bit buffer of iImageResultHeight rows, each starting
            // iImageStride bytes after the previous one. Only the leading bytes of each row that
            // cover the width are sent. If the conversion fails, nothing is written for this
            // image.
            if (ReportImage.ReportImage_Image.ConvertImageToBits(ImageFile, iImageWidth, iImageHeight, out imageBytes, out iImageStride, out iImageResultHeight))
            {
                // Bytes per row round the dot width up to whole bytes: 150 dots give (150 + 7) / 8
                // = 19 bytes.
                int iImageWidthInBytes = (iImageWidth + 7) / 8;
                // The total uses the row count the converter reports, not iImageHeight, so the
                // declared size matches the rows written below. Example: 100 rows of 19 bytes
                // declare 1900.
                int iImageHxWxBits = iImageResultHeight * iImageWidthInBytes;

                // ~DG downloads a graphic: the name IMG<n>, the total byte count and the bytes per
                // row, with the hex data starting on the next line.
                zpl.Write("~DGIMG");
                zpl.Write(iImageNumber.ToString());
                zpl.Write(",");
                zpl.Write(iImageHxWxBits.ToString());
                zpl.Write(",");
                zpl.Write(iImageWidthInBytes.ToString());
                zpl.WriteLine(",");

                for (int row = 0; row < iImageResultHeight; row++)
                {
                    // For each row, lastByte finds the rightmost byte that is not 0xFF. It starts
                    // at 0, so at least the first byte is sent even when a row is all 0xFF.
                    int lastByte = 0;
                    for (int col = 0; col < iImageWidthInBytes; col++)
                    {
                        if (imageBytes[row * iImageStride + col] != 0xFF)
                        {
                            lastByte = col;
                        }
                    }
                    for (int col = 0; col <= lastByte; col++)
                    {
                        // Each byte is inverted with XOR 0xFF and written as two hex digits, so a
                        // source 0xFF becomes 00 and a source 00 becomes FF. Example: a 4-byte row
                        // FF 00 FF FF writes 00FF.
                        byte ReverseBits = (byte)(imageBytes[row * iImageStride + col] ^ 0xFF);
                        zpl.Write(ReverseBits.ToString("X2"));
                    }
                    // When trailing bytes were dropped, a comma ends the row; in ZPL hex graphic
                    // data a comma fills the rest of the row with zeros. In the example, 2 of 4
                    // bytes were sent, so the row reads 00FF followed by a comma.
                    if (lastByte + 1 < iImageWidthInBytes)
                    {
                        zpl.Write(",");
                    }
                    zpl.WriteLine();
                }
                zpl.WriteLine();
            }

            // The counter advances even when conversion failed, so later images keep the numbers
            // the drawing pass gives them.
            iImageNumber++;
        }        
        /// <summary>
        /// Places a graphic already downloaded by OutputObject_ImageHeader, recalling it through
        /// the shared counter, so each visible image must meet the same counter value it had in the
        /// header pass. Properties are not evaluated again here; the running values are read as
        /// they stand after the header pass evaluated this object.
        /// </summary>
        private static void OutputObject_Image(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Image Image, ref int iImageNumber)
        {
            if (Image == null)
            {
                return;
            }
            if (Image.ObjectHidden.RunningValue)
            {
                return;
            }

            int Left = (int)(Image.Left.RunningValue * iDPU);
            int Top = (int)(Image.Top.RunningValue * iDPU);

            // Add in the origin
            Left += iXOrigin;
            Top += iYOrigin;

            if (Image.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Image.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Image.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        Top += startheight;
                    }
                }
            }

            // Image is always from the same width/height assuming the stored image is appropriately sized
            zpl.Write("^FO");
            zpl.Write(Left.ToString());
            zpl.Write(",");
            zpl.Write(Top.ToString());
            // ^XG recalls IMG<n> at magnification 1 in both directions, so the image keeps the dot
            // size it was converted to in the header pass.
            zpl.Write("^XGIMG");
            zpl.Write(iImageNumber.ToString());
            zpl.WriteLine(",1,1^FS");

            iImageNumber++;
        }
        
        /// <summary>
        /// Draws a box, a horizontal line or a vertical line with ^GB. Nothing is drawn when the
        /// border width is 0 or less, or for any other box type.
        /// </summary>
        private static void OutputObject_Box(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Box Box, ref int iImageNumber)
        {
            if (Box == null)
            {
                return;
            }
            Box.EvaluateProperties(Program, true);
            if (Box.ObjectHidden.RunningValue)
            {
                return;
            }

            int Left = (int)(Box.Left.RunningValue * iDPU);
            int Top = (int)(Box.Top.RunningValue * iDPU);

            // Add in the origin
            Left += iXOrigin;
            Top += iYOrigin;

            if (Box.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Box.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Box.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        Top += startheight;
                    }
                }
            }

            int iWidth = (int)(Box.Width.RunningValue * iDPU);
            int iHeight = (int)(Box.Height.RunningValue * iDPU);
            // Line positions are pulled back by half the border so that a line straddles the box's
            // midline. Example: Top 300, height 100 and border 4 give 300 + 50 - 2 = 348, so the
            // 4-dot line covers dots 348 to 351 around 350.
            int iCenterY = Top + (iHeight / 2) - (Box.BorderWidth.RunningValue / 2);
            int iCenterX = Left + (iWidth / 2) - (Box.BorderWidth.RunningValue / 2);

            if (Box.BorderWidth.RunningValue > 0)
            {
                switch (Box.BoxType.DesignValue)
                {
                    case ITReportObject_Box.BoxTypes.Box:
                        zpl.Write("^FO");
                        zpl.Write(Left.ToString());
                        zpl.Write(",");
                        zpl.Write(Top.ToString());
                        zpl.Write("^GB");
                        zpl.Write(iWidth.ToString());
                        zpl.Write(",");
                        zpl.Write(iHeight.ToString());
                        zpl.Write(",");
                        zpl.Write(Box.BorderWidth.RunningValue.ToString());
                        zpl.WriteLine(",B^FS");
                        break;
                    // A horizontal line is a ^GB as wide as the box and as tall as the border,
                    // placed at the centered Y. The vertical case below swaps width and height and
                    // uses the centered X.
                    case ITReportObject_Box.BoxTypes.HorzLine:
                        zpl.Write("^FO");
                        zpl.Write(Left.ToString());
                        zpl.Write(",");
                        zpl.Write(iCenterY.ToString());
                        zpl.Write("^GB");
                        zpl.Write(iWidth.ToString());
                        zpl.Write(",");
                        zpl.Write(Box.BorderWidth.RunningValue.ToString());
                        zpl.Write(",");
                        zpl.Write(Box.BorderWidth.RunningValue.ToString());
                        zpl.WriteLine(",B^FS");
                        break;
                    case ITReportObject_Box.BoxTypes.VertLine:
                        zpl.Write("^FO");
                        zpl.Write(iCenterX.ToString());
                        zpl.Write(",");
                        zpl.Write(Top.ToString());
                        zpl.Write("^GB");
                        zpl.Write(Box.BorderWidth.RunningValue.ToString());
                        zpl.Write(",");
                        zpl.Write(iHeight.ToString());
                        zpl.Write(",");
                        zpl.Write(Box.BorderWidth.RunningValue.ToString());
                        zpl.WriteLine(",B^FS");
                        break;
                }
            }
        }
        /// <summary>
        /// Draws a table whose Height is the height of one row, repeated for each row of the named
        /// script table. It writes an outer border around all rows. Then, for each row and each
        /// cell, it writes a background, the text lines and a cell border, moving right by the cell
        /// width and down by the row height.
        /// </summary>
        private static void OutputObject_Table(StreamWriter zpl, ITProgramCore Program,  ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Table Table, ref int iImageNumber)
        {
            if (Table == null)
            {
                return;
            }
            Table.EvaluateProperties(Program, true);
            if (Table.ObjectHidden.RunningValue)
            {
                return;
            }

            int iWidth = (int)(Table.Width.RunningValue * iDPU);
            double dHeightDblVal = Table.Height.RunningValue;

            int Left = (int)(Table.Left.RunningValue * iDPU);
            int Top = (int)(Table.Top.RunningValue * iDPU);

            // Add in the origin
            Left += iXOrigin;
            Top += iYOrigin;
            if (Table.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Table.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Table.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        Top += startheight;
                        // The shift also goes into iYOrigin, because the rows below are placed
                        // from Table.Top plus iYOrigin rather than from Top.
                        iYOrigin += startheight;
                    }
                }
            }

            // Get the number of rows
            int iScriptTableRow = 1;
            // Without a table name the table prints one row. With a name, the script table's row
            // count is used; a count of 0 writes the border with height 0 and no rows.
            if (Table.TableName.DesignValue.Trim().Length > 0)
            {
                iScriptTableRow = Program.ScriptTables.TableRowCount(Table.TableName.DesignValue);
            }
            // The outer height covers all rows. Example: a row height of 0.25 at 300 is 75 dots,
            // and 4 rows give a 300-dot border.
            int iHeight = UnitsToPixels(Table.Height.RunningValue, iDPU) * iScriptTableRow;

            if (Table.BorderWidth.RunningValue > 0)
            {
                zpl.Write("^FO");
                zpl.Write(Left.ToString());
                zpl.Write(",");
                zpl.Write(Top.ToString());
                zpl.Write("^GB");
                zpl.Write(iWidth.ToString());
                zpl.Write(",");
                zpl.Write(iHeight.ToString());
                zpl.Write(",");
                zpl.Write(Table.BorderWidth.RunningValue.ToString());
                zpl.WriteLine(",B^FS");
            }

            // From here on iHeight is reused as the Y of the current row. It starts at the table
            // top and grows by one row height per row.
            iHeight = UnitsToPixels(Table.Top.RunningValue, iDPU);
            iHeight += iYOrigin;

            // Loop through each row
            for (int iRow = 0; iRow < iScriptTableRow; iRow++)
            {
                // Loop through each cell on the table
                int TLeft = UnitsToPixels(Table.Left.RunningValue, iDPU);
                // Each row starts again at the table's left edge plus the origin.
                TLeft += iXOrigin;

                for (int i = 0; i < Table.listCells.Count; i++)
                {
                    ITReportObject_TableCell vCell = Table.listCells.GetObjectAt(i) as ITReportObject_TableCell;
                    // Cells are laid out left to right in list order, and the last one is
                    // stretched to the table's right edge below.
                    bool isLastColumn = (i == (Table.listCells.Count - 1));
                    vCell.EvaluateProperties(Program, true);
                    string sPrintData = "";
                    if (vCell.UseFixedText.RunningValue)
                    {
                        // Fixed text that has a script is run with a TableRow variable holding the
                        // 1-based row number, so one cell can show different text on each row.
                        // Without a script, the evaluated fixed text is used.
                        if (vCell.FixedText != null && vCell.FixedText.PropertyScript != null && vCell.FixedText.PropertyScript.Length > 0)
                        {
                            Dictionary<string, string> TempDictionaryVariables = new Dictionary<string, string>();
                            TempDictionaryVariables["TableRow"] = (iRow + 1).ToString();
                            sPrintData = Program.ClientExecutePropertyScript(vCell.FixedText, null, null, TempDictionaryVariables, null);
                        }
                        else
                        {
                            sPrintData = vCell.FixedText.RunningValue;
                        }
                    }
                    else
                    {
                        // A variable cell reads, from the script table, the field named by the
                        // cell at the 1-based row number passed as a string.
                        sPrintData = Program.ScriptTables.TableGetField(Table.TableName.DesignValue,
                            (iRow + 1).ToString(), vCell.VariableField.RunningValue);
                    }

                    int TWidth = (int)(vCell.Width.RunningValue * iDPU);
                    // The last cell gets whatever width remains to the table's right edge.
                    // Example: table left 30, width 600, cells 200, 200 and 150: the third cell
                    // starts at 430 and gets 30 + 600 - 430 = 200 dots instead of 150.
                    if (isLastColumn)
                    {
                        TWidth = UnitsToPixels(Table.Left.RunningValue, iDPU) + iXOrigin +
                            UnitsToPixels(Table.Width.RunningValue, iDPU) - TLeft;
                    }
                    // Every cell is one table row tall.
                    int THeight = (int)(Table.Height.RunningValue * iDPU);

                    int iFontHeight = 0;
                    // Font height, character width, wrapping, colors, alignment and the Courier
                    // font choice follow the same rules as OutputObject_Text, applied to the cell
                    // rectangle at TLeft, iHeight, sized TWidth by THeight.
                    switch (Report.ReportUnits.RunningValue)
                    {
                        case ITReport.ReportUnitsEnum.Inches:
                            iFontHeight = vCell.FontHeight.RunningValue * iDPU / 72;
                            break;
                        case ITReport.ReportUnitsEnum.Centimeters:
                            iFontHeight = vCell.FontHeight.RunningValue * iDPU / 28;
                            break;
                        case ITReport.ReportUnitsEnum.Pixels:
                            iFontHeight = vCell.FontHeight.RunningValue * iDPU;
                            break;
                    }
                    iFontHeight = ((int)(iFontHeight * 8.5)) / 10;
                    int iHeightHSpace = ((int)((((double)iFontHeight * 12) / 15)));

                    Size szTextSize = new Size();

                    var RptImageReport = new ReportImage.ReportImage_Text();
                    List<ReportImage.ReportImage_Text.SplitLine> splitLines = RptImageReport.SplitTextIntoLines(vCell, iFontHeight, TWidth, sPrintData, out szTextSize);


                    //Get the color
                    bool bMakeBackground = false;
                    int iTextColor = vCell.TextColor.RunningValue.R + vCell.TextColor.RunningValue.G + vCell.TextColor.RunningValue.B;
                    int iBkColor = vCell.BackgroundColor.RunningValue.R + vCell.BackgroundColor.RunningValue.G + vCell.BackgroundColor.RunningValue.B;
                    if (iTextColor > iBkColor)
                    {
                        bMakeBackground = true;
                        zpl.Write("^FO");
                        zpl.Write(TLeft.ToString());
                        zpl.Write(",");
                        zpl.Write(iHeight.ToString());
                        zpl.Write("^GB");
                        zpl.Write(TWidth.ToString());
                        zpl.Write(",");
                        zpl.Write(THeight.ToString());
                        zpl.Write(",");
                        zpl.Write(THeight.ToString());
                        zpl.WriteLine(",B^FS");
                    }

                    int iOffsetX = 0;
                    int iOffsetY = 0;
                    switch (vCell.TextAlignment.RunningValue)
                    {
                        case ITElement.ElementAlignment.UpperLeft:
                            iOffsetX = TLeft;
                            iOffsetY = iHeight;
                            break;
                        case ITElement.ElementAlignment.UpperCenter:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width) / 2;
                            iOffsetY = iHeight;
                            break;
                        case ITElement.ElementAlignment.UpperRight:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width);
                            iOffsetY = iHeight;
                            break;
                        case ITElement.ElementAlignment.MiddleLeft:
                            iOffsetX = TLeft;
                            iOffsetY = iHeight + (THeight - szTextSize.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.Center:
                        default:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width) / 2;
                            iOffsetY = iHeight + (THeight - szTextSize.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.MiddleRight:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width);
                            iOffsetY = iHeight + (THeight - szTextSize.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.LowerLeft:
                            iOffsetX = TLeft;
                            iOffsetY = iHeight + (THeight - szTextSize.Height);
                            break;
                        case ITElement.ElementAlignment.LowerCenter:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width) / 2;
                            iOffsetY = iHeight + (THeight - szTextSize.Height);
                            break;
                        case ITElement.ElementAlignment.LowerRight:
                            iOffsetX = TLeft + (TWidth - szTextSize.Width);
                            iOffsetY = iHeight + (THeight - szTextSize.Height);
                            break;
                    }

                    int iLineDeltaY = 0;
                    int iLineDeltaX = 0;

                    foreach (ReportImage.ReportImage_Text.SplitLine vLine in splitLines)
                    {
                        int iLineWidth = vLine.LineWidth;
                        switch (vCell.TextAlignment.RunningValue)
                        {
                            case ITElement.ElementAlignment.UpperLeft:
                            case ITElement.ElementAlignment.MiddleLeft:
                            case ITElement.ElementAlignment.LowerLeft:
                                iLineDeltaX = 0;
                                break;
                            case ITElement.ElementAlignment.UpperCenter:
                            case ITElement.ElementAlignment.Center:
                            case ITElement.ElementAlignment.LowerCenter:
                            default:
                                iLineDeltaX = ((szTextSize.Width - iLineWidth) / 2);
                                break;
                            case ITElement.ElementAlignment.UpperRight:
                            case ITElement.ElementAlignment.MiddleRight:
                            case ITElement.ElementAlignment.LowerRight:
                                iLineDeltaX = (szTextSize.Width - iLineWidth);
                                break;
                        }

                        // Image needs to be in the form of ^Fo
                        zpl.Write("^FO");
                        zpl.Write((iOffsetX + iLineDeltaX).ToString());
                        zpl.Write(",");
                        zpl.Write((iOffsetY + iLineDeltaY).ToString());

                        // Path needs to be in the form of ^ADN,
                        if (vCell.FontSelection.RunningValue == ITReport.FontOptions.Courier)
                        {
                            // The loop variable is named i2 so that it does not clash with the
                            // cell index i of the enclosing loop.
                            int[] fontwidthArrayFirstRow = { 9, 18, 26, 60 };
                            string[] fontnameArray = { "A", "C", "F", "G" };
                            int[] multiplier = { 0, 0, 0, 0 };

                            int iMinMultiplier = (int)(iFontHeight * 0.75);
                            int iMaxMultiplier = (int)(iFontHeight * 1.25);

                            for (int i2 = 0; i2 < fontwidthArrayFirstRow.Length; i2++)
                            {
                                // Loop and find the leasted number above iFontHeight
                                for (int j = 1; ; j++)
                                {
                                    if ((fontwidthArrayFirstRow[i2] * j) >= iMaxMultiplier)
                                    {
                                        break;
                                    }
                                    if ((fontwidthArrayFirstRow[i2] * j) >= iMinMultiplier)
                                    {
                                        multiplier[i2] = j;
                                    }
                                }
                            }
                            int bestfit = -1;
                            for (int i2 = 0; i2 < fontwidthArrayFirstRow.Length; i2++)
                            {
                                if (multiplier[i2] > 0)
                                {
                                    if (bestfit < 0)
                                    {
                                        bestfit = i2;
                                    }
                                    else
                                    {
                                        if (multiplier[i2] < multiplier[bestfit])
                                        {
                                            bestfit = i2;
                                        }
                                    }
                                }
                            }
                            if (bestfit < 0)
                            {
                                bestfit = 0;
                            }

                            zpl.Write("^A");
                            zpl.Write(fontnameArray[bestfit]);
                            zpl.Write(",N,");
                            zpl.Write(iFontHeight.ToString());
                        }
                        else
                        {
                            zpl.Write("^A0,N,");
                            zpl.Write(iFontHeight.ToString());
                            zpl.Write(",");
                            zpl.Write(iHeightHSpace.ToString());
                        }

                        if (bMakeBackground)
                        {
                            zpl.Write("^FR");
                        }

                        zpl.Write("^FD");
                        zpl.Write(vLine.Text);
                        zpl.WriteLine("^FS");

                        iLineDeltaY += iFontHeight;
                    }

                    // Draw cell border
                    if (vCell.BorderWidth.RunningValue > 0)
                    {
                        // The cell border is drawn after the cell text, around the cell rectangle.
                        zpl.Write("^FO");
                        zpl.Write(TLeft.ToString());
                        zpl.Write(",");
                        zpl.Write(iHeight.ToString());
                        zpl.Write("^GB");
                        zpl.Write(TWidth.ToString());
                        zpl.Write(",");
                        zpl.Write(THeight.ToString());
                        zpl.Write(",");
                        zpl.Write(vCell.BorderWidth.RunningValue.ToString());
                        zpl.WriteLine(",B^FS");
                    }

                    // TLeft advances by the cell's declared width rather than the stretched width;
                    // only the last cell is stretched, and nothing follows it.
                    TLeft += UnitsToPixels(vCell.Width.RunningValue, iDPU);
                }
                // Moves down to the next row's Y.
                iHeight += UnitsToPixels(Table.Height.RunningValue, iDPU);
            }
        }

        /// <summary>
        /// Writes one barcode field: the ^FO position, the ^BY module settings, a symbology
        /// command, then the data. The text comes from the fixed text or the evaluated variable
        /// field, as in OutputObject_Text. The position includes the origin and any relative-table
        /// shift.
        /// </summary>
        private static void OutputObject_Barcode(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Barcode Barcode, ref int iImageNumber)
        {
            if (Barcode == null)
            {
                return;
            }
            Barcode.EvaluateProperties(Program, true);
            if (Barcode.ObjectHidden.RunningValue)
            {
                return;
            }

            string strText = "";
            if (Barcode.UseFixedText.RunningValue)
            {
                strText = Barcode.FixedText.RunningValue;
            }
            else
            {
                Barcode.VariableField.PropertyScript = Barcode.VariableField.DesignValue;
                Barcode.VariableField.EvaluateProperty(Program, null);
                strText = Barcode.VariableField.RunningValue;
            }

            int Left = (int)(Barcode.Left.RunningValue * iDPU);
            int Top = (int)(Barcode.Top.RunningValue * iDPU);

            // Add in the origin
            Left += iXOrigin;
            Top += iYOrigin;

            if (Barcode.RelativeTo.DesignValue.Trim().Length > 0)
            {
                ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Barcode.RelativeTo.DesignValue);
                if (RelativeTable != null)
                {
                    // Get the number of rows
                    int iScriptTableRows = Program.ScriptTables.TableRowCount(Barcode.RelativeTo.DesignValue);
                    if (iScriptTableRows > 1)
                    {
                        int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                        startheight *= iScriptTableRows - 1;
                        Top += startheight;
                    }
                }
            }

            // The height in dots serves both as the ^BY default height and as the height in the
            // symbology commands.
            int iHeight = (int)(Barcode.Height.RunningValue * iDPU);
            int iWidth = (int)(Barcode.Width.RunningValue * iDPU);

            zpl.Write("^FO");
            zpl.Write(Left.ToString());
            zpl.Write(",");
            zpl.Write(Top.ToString());

            // The bar width is written as given, as the narrow module width in ^BY.
            string sw = Barcode.BarWidth.RunningValue.ToString();
            string wr = "2";
            // Wide-to-narrow ratio: ThreeToOne writes 3, ThreeToTwo writes 2.5, and any other
            // value writes 2.
            if (Barcode.Ratio.RunningValue == ITReportObject_Barcode.WideNarrowRatio.ThreeToOne)
            {
                wr = "3";
            }
            else if (Barcode.Ratio.RunningValue == ITReportObject_Barcode.WideNarrowRatio.ThreeToTwo)
            {
                wr = "2.5";
            }
            zpl.Write("^BY" + sw + "," + wr + ",");
            zpl.Write(iHeight.ToString());

            // Each one-dimensional symbology writes normal orientation N and the height in dots,
            // followed by fixed flag values that differ per command, and ends its line before ^FD.
            switch (Barcode.Symbology.RunningValue)
            {
                case ITReportObject_Barcode.Symbologies.Codabar:
                    zpl.Write("^BKN,N,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.Code128:
                    zpl.Write("^BCN,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.Code39:
                    zpl.Write("^B3N,N,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                // DataMatrix writes only ^BX, with no parameters and no line break, so ^FD follows
                // on the same line.
                case ITReportObject_Barcode.Symbologies.DataMatrix:
                    zpl.Write("^BX");
                    break;
                case ITReportObject_Barcode.Symbologies.EAN13:
                    zpl.Write("^BEN,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.EAN8:
                    zpl.Write("^B8N,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.I25:
                    zpl.Write("^B2N,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.MSI:
                    zpl.Write("^BMN,B,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.PDF417:
                    // PDF417 gets only its orientation; its other parameters are left out.
                    zpl.WriteLine("^B7N");
                    break;
                case ITReportObject_Barcode.Symbologies.Plessey:
                    zpl.Write("^BPN,N,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N");
                    break;
                case ITReportObject_Barcode.Symbologies.QRCode:
                    // QR Code writes model 2 with the bar width after it. The data gains a QA,
                    // prefix, which ^BQ reads as error-correction level Q with automatic input
                    // mode.
                    zpl.Write("^BQN,2,");
                    zpl.Write(sw);
                    // For QR, the bar width is used as the magnification
                    strText = "QA," + strText;
                    break;
                case ITReportObject_Barcode.Symbologies.UPCA:
                    zpl.Write("^BUN,");
                    zpl.Write(iHeight.ToString());
                    zpl.WriteLine(",N,N,Y");
                    break;
            }

            // The data is written after ^FD unchanged apart from the QR prefix. With any symbology
            // value not listed above, only ^FO and ^BY come before it.
            zpl.Write("^FD");
            zpl.Write(strText);
            zpl.WriteLine("^FS");
        }
        /// <summary>
        /// Draws a subreport by sending every object of the named report through OutputObject, so
        /// nested subreports recurse to any depth. The child report is passed as Report, so
        /// relative-table lookups inside it find the child's own tables. The shared counter keeps
        /// image numbers in step with the header pass, which visits visible nested images in the
        /// same order.
        /// </summary>
        private static void OutputObject_Subreport(StreamWriter zpl, ITProgramCore Program, ITReport Report, int iDPU, 
            int iXOrigin, int iYOrigin, ITReportObject_Subreport Subreport, ref int iImageNumber)
        {
            if (Subreport == null)
            {
                return;
            }
            Subreport.EvaluateProperties(Program, true);
            if (Subreport.ObjectHidden.RunningValue)
            {
                return;
            }

            ITReport SubreportRef = Program.listReports.GetReportByName(Subreport.ReportName.DesignValue);
            if (SubreportRef != null)
            {
                // This offset is passed to the child report as its origin. It includes the
                // iXOrigin and iYOrigin of the parent.
                int Left = UnitsToPixels(Subreport.Left.RunningValue, iDPU) + iXOrigin;
                // The child origin adds the subreport's position to the parent origin. Example: a
                // subreport at Left 1, Top 2 at factor 300, inside a parent drawn at origin 150,0,
                // gives the child origin 450,600.
                int Top = UnitsToPixels(Subreport.Top.RunningValue, iDPU) + iYOrigin;
                // The subreport itself can be placed relative to a table in the parent report, and
                // that shift moves all of its content down.
                if (Subreport.RelativeTo.DesignValue.Trim().Length > 0)
                {
                    ITReportObject_Table RelativeTable = Report.listReportObjects.GetReportTableUsingScriptTable(Subreport.RelativeTo.DesignValue);
                    if (RelativeTable != null)
                    {
                        // Get the number of rows
                        int iScriptTableRows = Program.ScriptTables.TableRowCount(Subreport.RelativeTo.DesignValue);
                        if (iScriptTableRows > 1)
                        {
                            int startheight = UnitsToPixels(RelativeTable.Height.RunningValue, iDPU);
                            startheight *= iScriptTableRows - 1;
                            Top += startheight;
                        }
                    }
                }

                for (int i = 0; i < SubreportRef.listReportObjects.Count; i++)
                {
                    ITReportObject vObject = SubreportRef.listReportObjects.GetObjectAt(i);
                    OutputObject(zpl, Program, SubreportRef, iDPU, Left, Top, vObject, ref iImageNumber);
                }
            }
        }
        #endregion ZPL Conversion Functions
    }
}
