/*
 * Renders a report to a PDF file. The report comes either by name from the program's report list
 * or from an archive file it loads. Both entry points pass the report to ConvertToPDF, which
 * supplies a default resolution for zero and calls the PDF renderer. Each method logs exceptions
 * and returns false rather than throwing.
 */
using System;

namespace EvneNex.Reports
{
	class ConvertReportToPDF
	{
		#region Public Static Methods
		public static bool ConvertReportInternalToPDF(ITProgramCore Program, string strReportName, string strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				ITReport Report = Program.listReports.GetReportByName(strReportName);

				// An unknown name returns false without logging anything.
				if (Report != null)
				{
					bRetVal = ConvertToPDF(Program, Report, strOutputFilename, ePaperSize, iDPU);
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return bRetVal;
		}

		public static bool ConvertReportFileToPDF(ITProgramCore Program, string strReportFile, string strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				string strPath = Program.ConvertPathToITBPath(strReportFile, true);

				EvneNex.Archiver.ArchiverLoad Archive = new EvneNex.Archiver.ArchiverLoad();

				// If the resolved archive cannot be opened, false is returned.
				if (Archive.OpenArchive(strPath))
				{
					ITReport Report = new ITReport();
					Report.Load(Archive);

					if (Report != null)
					{
						bRetVal = ConvertToPDF(Program, Report, strOutputFilename, ePaperSize, iDPU);
					}
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return bRetVal;
		}

		public static int GetDefaultDPU(ITReport Report)
		{
			int iDPU = 0;

			// The default comes from the report's design units: centimetres give 28, inches 72,
			// anything else 1.
			switch (Report.ReportUnits.DesignValue)
			{
				case ITReport.ReportUnitsEnum.Centimeters:
					iDPU = 28;
					break;
				case ITReport.ReportUnitsEnum.Inches:
					iDPU = 72;
					break;
				default:
					iDPU = 1;
					break;
			}

			return iDPU;
		}
		#endregion
		#region Private Static Methods
		private static bool ConvertToPDF(ITProgramCore Program, ITReport Report, string strOutputFilename, PDFPaperSizes.PaperSizes ePaperSize, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				// Zero asks for the default, so a centimetre report passed 0 renders at 28.
				if (iDPU == 0)
				{
					iDPU = GetDefaultDPU(Report);
				}

				string strPath = Program.ConvertPathToITBPath(strOutputFilename, true);

				ReportPDF.ReportPDF PDF = new ReportPDF.ReportPDF(Report);
				PDF.ReportDPI = new System.Drawing.SizeF(iDPU, iDPU);
                
				PDF.RenderToPDFFile(strPath, Program, ePaperSize, iDPU);
				
				// True only means rendering returned without throwing.
				bRetVal = true;
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return bRetVal;
		}
		#endregion
    }
}
