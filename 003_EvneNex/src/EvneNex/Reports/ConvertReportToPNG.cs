/*
 * Renders a report to an image file. The report comes either by name from the program's report
 * list or from an archive file it loads. Both entry points pass the report to ConvertToPNG, which
 * supplies a default resolution for zero and calls the image renderer. Failures are logged and
 * returned as false.
 */
using System;
using System.Drawing;

namespace EvneNex.Reports
{
	class ConvertReportToPNG
	{
        #region Public Static Methods
		public static bool ConvertReportInternalToPNG(ITProgramCore Program, string strReportName, string strOutputFilename, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				ITReport Report = Program.listReports.GetReportByName(strReportName);

				if (Report != null)
				{
					bRetVal = ConvertToPNG(Program, Report, strOutputFilename, iDPU);
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return bRetVal;
		}

		public static bool ConvertReportFileToPNG(ITProgramCore Program, string strReportFile, string strOutputFilename, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				string strPath = Program.ConvertPathToITBPath(strReportFile, true);

				EvneNex.Archiver.ArchiverLoad Archive = new EvneNex.Archiver.ArchiverLoad();

				if (Archive.OpenArchive(strPath))
				{
					ITReport Report = new ITReport();
					Report.Load(Archive);

					if (Report != null)
					{
						bRetVal = ConvertToPNG(Program, Report, strOutputFilename, iDPU);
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

			// These defaults are higher than the PDF ones: centimetres give 38, inches 96,
			// anything else 1.
			switch (Report.ReportUnits.DesignValue)
				{
					case ITReport.ReportUnitsEnum.Centimeters:
						iDPU = 38;
						break;
					case ITReport.ReportUnitsEnum.Inches:
						iDPU = 96;
						break;
					default:
						iDPU = 1;
						break;
				}

			return iDPU;
		}
        #endregion

		#region Private Static Methods
		private static bool ConvertToPNG(ITProgramCore Program, ITReport Report, string strOutputFilename, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				// Zero asks for the default, so an inch report passed 0 renders at 96; negative
				// values pass through unchanged.
				if (iDPU == 0)
				{
					iDPU = GetDefaultDPU(Report);
				}

				string strPath = Program.ConvertPathToITBPath(strOutputFilename, true);

				ReportImage.ReportImage Image = new ReportImage.ReportImage(Report);
				// The same value sets both axes and is passed again to the render call.
				Image.ReportDPI = new SizeF(iDPU, iDPU);
                
				Image.RenderToImageFile(strPath, Program, iDPU);
				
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
