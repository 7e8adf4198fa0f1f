/*
 * Resolves a report either by name from the program's report list or by loading it from an archive
 * file, then renders it to a PDF file at a chosen paper size and scale. Both public entry points
 * hand the report to ConvertToPDF. When the scale passed in is zero, ConvertToPDF replaces it with
 * a default based on the report's design units. It maps the output path through
 * ConvertPathToITBPath and sets ReportDPI before rendering. Exceptions are logged and returned as
 * false rather than thrown.
 */
using System;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

using PDFReport = EvneNex.ReportPDF.ReportPDF;
using System.Drawing;

namespace EvneNex.Reports
{
    class PDFPaperSizes
    {
        /// <summary>
        /// Members are numbered in declaration order starting from A0 = 0, so inserting or
        /// reordering an entry changes the integer value of every later one. The chosen value goes
        /// straight to RenderToPDFFile.
        /// </summary>
        public enum PaperSizes
        {
            A0 = 0,
            A1,
            A2,
            A3,
            A4,
            A5,
            A6,
            A7,
            A8,
            A9,
            A10,
            ARCH_A,
            ARCH_B,
            ARCH_C,
            ARCH_D,
            ARCH_E,
            B0,
            B1,
            B2,
            B3,
            B4,
            B5,
            B6,
            B7,
            B8,
            B9,
            B10,
            CROWN_OCTAVO,
            CROWN_QUARTO,
            DEMY_OCTAVO,
            DEMY_QUARTO,
            EXECUTIVE,
            FLSA,
            FLSE,
            HALFLETTER,
            ID_1,
            ID_2,
            ID_3,
            LARGE_CROWN_OCTAVO,
            LARGE_CROWN_QUARTO,
            LEDGER,
            LEGAL,
            LETTER,
            NOTE,
            PENGUIN_LARGE_PAPERBACK,
            PENGUIN_SMALL_PAPERBACK,
            POSTCARD,
            ROYAL_OCTAVO,
            ROYAL_QUARTO,
            SMALL_PAPERBACK,
            TABLOID,
            _11X17
        }
    }

    class ConvertReportToPDF
    {
        /// <summary>
        /// Looks the report up by name in Program.listReports. An unknown name returns false
        /// without rendering anything or logging.
        /// </summary>
        public static bool ConvertReportInternalToPDF(ITProgramCore Program, String strReportName, String strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                ITReport ReportConvert = Program.listReports.GetReportByName(strReportName);

                if (ReportConvert != null)
                {

                    bReturn = ConvertToPDF(Program, ReportConvert, strOutputFilename, ePaperSize, iDPU);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bReturn;
        }

        public static bool ConvertReportFileToPDF(ITProgramCore Program, String strReportFile, String strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                // The input path goes through the same ConvertPathToITBPath mapping that
                // ConvertToPDF applies to the output path.
                String strArchiveFile = Program.ConvertPathToITBPath(strReportFile, true);

                ArchiverLoad arLoad = new ArchiverLoad();
                // If the archive cannot be opened, the method returns false without logging
                // anything.
                if (arLoad.OpenArchive(strArchiveFile) == true)
                {
                    ITReport ReportConvert = new ITReport();

                    ReportConvert.Load(arLoad);

                    if (ReportConvert != null)
                    {

                        bReturn = ConvertToPDF(Program, ReportConvert, strOutputFilename, ePaperSize, iDPU);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bReturn;
        }

        /// <summary>
        /// Centimeters gives 28, Inches gives 72, and Pixels or any other units value gives 1. The
        /// result is therefore never zero, which lets ConvertToPDF use it as a fallback.
        /// </summary>
        public static int GetDefaultDPU(ITReport Report)
        {
            int iDPU = 0;

            switch (Report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Centimeters:
                    iDPU = 28;
                    break;

                case ITReport.ReportUnitsEnum.Inches:
                    iDPU = 72;
                    break;

                case ITReport.ReportUnitsEnum.Pixels:
                default:
                    iDPU = 1;
                    break;
            }

            return iDPU;
        }

        static bool ConvertToPDF(ITProgramCore Program, ITReport Report, String strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                // Zero means "use the default for the report's units". For example, an Inches
                // report passed 0 renders at 72. Negative values are not caught and are passed on
                // unchanged.
                if (iDPU == 0)
                {
                    iDPU = GetDefaultDPU(Report);
                }

                String strFilename = Program.ConvertPathToITBPath(strOutputFilename, true);

                PDFReport PRender = new PDFReport(Report);
                // One value sets both axes of ReportDPI and is also passed separately to
                // RenderToPDFFile.
                PRender.ReportDPI = new SizeF((float)iDPU, (float)iDPU);
                PRender.RenderToPDFFile(strFilename, Program, ePaperSize, iDPU);

                // Reached only when RenderToPDFFile returns without throwing.
                bReturn = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bReturn;
        }
    }
}
