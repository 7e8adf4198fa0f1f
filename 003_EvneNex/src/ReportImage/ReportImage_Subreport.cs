/*
 * Draws a subreport object by rendering the named report into its own bitmap at ReportDPI, then
 * drawing that bitmap at the scaled position, clipped to the object's bounds. Hidden subreports
 * are skipped only when evaluating, so design previews still show them. When RelativeTo names a
 * script table, the subreport moves down by one table height for each data row after the first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using EvneNex.Reports;
using EvneNex;

namespace ReportImage
{
	class ReportImage_Subreport
	{
		public static void Draw(Graphics graf,
			Rectangle rectBounds,
			ITProgramCore Program,
			bool bEvaluate,
			ITReport Report,
			ITReportObject_Subreport subreport,
			SizeF ReportDPI)
		{
			try
			{
				subreport.EvaluateProperties(Program, bEvaluate);

				if (subreport.ObjectHidden.RunningValue)
				{
					if(bEvaluate)
						return;
				}

				double dblXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
				double dblYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

				int iX = (int)(subreport.Left.RunningValue * dblXRatio);
				int iY = (int)(subreport.Top.RunningValue * dblYRatio);
				int iWidth = (int)(subreport.Width.RunningValue * dblXRatio);
				int iHeight = (int)(subreport.Height.RunningValue * dblYRatio);

				if (subreport.RelativeTo.DesignValue.Trim().Length > 0)
				{
					if (bEvaluate)
					{
						ITReportObject_Table tbl = Report.listReportObjects.GetReportTableUsingScriptTable(subreport.RelativeTo.DesignValue);

						if(tbl !=null)
						{
							int iTotalRows = Program.ScriptTables.TableRowCount(subreport.RelativeTo.DesignValue);

							// With one row or none, the position stays unchanged. For example, a
							// table height of 0.5 at a ratio of 200 gives 100 pixels, and 4 rows
							// move iY down by 300.
							if (iTotalRows > 1)
							{
								int iBump = (int)(tbl.Height.DesignValue * dblYRatio);
								iBump *= iTotalRows - 1;
								iY += iBump;
							}
						}
					}
				}

				Rectangle bounds = new Rectangle(iX, iY, iWidth, iHeight);
				// If no report has that name, nothing is drawn.
				ITReport subRpt = Program.listReports.GetReportByName(subreport.ReportName.DesignValue);

				if (subRpt != null)
				{
					// The bitmap follows the subreport's own design size times ReportDPI, not the
					// bounds. The clip later crops any overflow.
					int iSubReportDesignWidth = (int)(subRpt.ReportWidth.DesignValue*ReportDPI.Width);
					int iSubReportDesignHeight = (int)(subRpt.ReportHeight.DesignValue * ReportDPI.Height);
					Rectangle RectSubReport = new Rectangle(0, 0, iSubReportDesignWidth, iSubReportDesignHeight);

					using (Bitmap bmp = new Bitmap(iSubReportDesignWidth, iSubReportDesignHeight))
					{
						using (Graphics grafSub = Graphics.FromImage(bmp))
						{
							ReportImage subRptImage = new ReportImage(subRpt);
							// The DPI is passed on so subreports nested inside this one size their
							// bitmaps the same way.
							subRptImage.ReportDPI = ReportDPI;
							subRptImage.RenderToGraphics(grafSub, RectSubReport, Program, bEvaluate, null);
						}

						//Subreports are not clipping properly. Need to save the clip, then draw then restore the clip.
						Region RegionSaved = graf.Clip;
						{
							Rectangle rect = bounds;
							graf.Clip = new Region(rect);
							// The bitmap is drawn at its own pixel size, unscaled, with its
							// top-left corner at the object's position.
							graf.DrawImage(bmp, iX, iY);
							// Restores the caller's clip so later objects are not confined to this
							// subreport's rectangle.
							graf.Clip = RegionSaved;
						}

					}
				}
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(exp);
			}			
		}
	}
}
