/*
 * Resolves a report by name or from an archive file and renders it to an image file through
 * ReportImage. It follows the same path as the PDF conversion but takes no paper size. When the
 * scale passed in is zero, ConvertToPNG uses a per-unit default. Failures are logged and returned
 * as false.
 */
using System;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

using ReportImage = EvneNex.ReportImage.ReportImage;
using EvneNex.ReportPDF;
using System.Drawing;

namespace EvneNex.Reports
{
    class ConvertReportToPNG
    {
        /// <summary>
        /// An unknown report name returns false without rendering or logging.
        /// </summary>
        public static bool ConvertReportInternalToPNG(ITProgramCore Program, String strReportName, String strOutputFilename, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                ITReport ReportConvert = Program.listReports.GetReportByName(strReportName);

                if (ReportConvert != null)
                {

                    bReturn = ConvertToPNG(Program, ReportConvert, strOutputFilename, iDPU);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bReturn;
        }

        public static bool ConvertReportFileToPNG(ITProgramCore Program, String strReportFile, String strOutputFilename, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                String strArchiveFile = Program.ConvertPathToITBPath(strReportFile, true);

                ArchiverLoad arLoad = new ArchiverLoad();
                // If the archive cannot be opened, the method returns false without logging.
                if (arLoad.OpenArchive(strArchiveFile) == true)
                {
                    ITReport ReportConvert = new ITReport();

                    ReportConvert.Load(arLoad);

                    if (ReportConvert != null)
                    {

                        bReturn = ConvertToPNG(Program, ReportConvert, strOutputFilename, iDPU);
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
        /// Centimeters gives 38, Inches gives 96, and Pixels or any other value gives 1. These are
        /// higher than the PDF defaults of 28 and 72, so the same report scales differently in each
        /// format unless iDPU is passed explicitly.
        /// </summary>
        public static int GetDefaultDPU(ITReport Report)
        {
            int iDPU = 0;

            switch(Report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Centimeters:
                    iDPU = 38;
                    break;

                case ITReport.ReportUnitsEnum.Inches:
                    iDPU = 96;
                    break;

                case ITReport.ReportUnitsEnum.Pixels:
                default:
                    iDPU = 1;
                    break;
            }

            return iDPU;
        }

        static bool ConvertToPNG(ITProgramCore Program, ITReport Report, String strOutputFilename, Int32 iDPU)
        {
            bool bReturn = false;

            try
            {
                // With iDPU 0, a Centimeters report renders at 38 on both axes. Nonzero values,
                // including negatives, are used as given.
                if (iDPU == 0)
                {
                    iDPU = GetDefaultDPU(Report);
                }

                String strFilename = Program.ConvertPathToITBPath(strOutputFilename, true);

                ReportImage PRender = new ReportImage(Report);

                PRender.ReportDPI = new SizeF((float)iDPU, (float)iDPU);
                PRender.RenderToImageFile(strFilename, Program, iDPU);

                // True only when RenderToImageFile returns without throwing.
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
