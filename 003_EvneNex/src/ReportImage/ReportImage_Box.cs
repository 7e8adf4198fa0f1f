/*
 * Draws a box-type report object scaled from report units into rectBounds. It evaluates the
 * object, returns if hidden, and draws nothing unless BorderWidth is positive. BoxType selects a
 * rectangle outline, a horizontal line through the vertical centre, or a vertical line through the
 * horizontal centre. Exceptions are logged rather than thrown.
 */
using System;
using EvneNex.Reports;
using EvneNex;
using System.Drawing;
using System.Drawing.Imaging;

namespace ReportImage
{
	class ReportImage_Box
	{
		public static void Draw(Graphics graf, 
			Rectangle rectBounds, 
			ITProgramCore Program, 
			bool bEvaluate, 
			ITReport Report, 
			ITReportObject_Box box)
		{
			try
			{
				box.EvaluateProperties(Program, bEvaluate);

				if (box.ObjectHidden.RunningValue == true)
				{
					return;
				}

				double dblXRatio = rectBounds.Width / Report.ReportWidth.DesignValue;
				double dblYRatio = rectBounds.Height / Report.ReportHeight.DesignValue;

				int iX = (int)(box.Left.RunningValue * dblXRatio);
				int iY = (int)(box.Top.RunningValue * dblYRatio);
				int iWidth = (int)(box.Width.RunningValue * dblXRatio);
				int iHeight = (int)(box.Height.RunningValue * dblYRatio);
				Rectangle rectImage = new Rectangle(iX, iY, iWidth, iHeight);

				if (box.BorderWidth.RunningValue > 0)
				{
					using (Pen pen = new Pen(box.BorderColor.RunningValue, box.BorderWidth.RunningValue))
					{
						// These are centre coordinates in pixels. An iX of 100 with an iWidth of
						// 40 puts a vertical line at x=120.
						int iHalfWidth = iX + (iWidth / 2);
						int iHalfHeight = iY + (iHeight / 2);
						// A BoxType outside these three cases draws nothing.
						switch (box.BoxType.RunningValue)
						{
							case ITReportObject_Box.BoxTypes.Box:
								graf.DrawRectangle(pen, rectImage);
								break;
							case ITReportObject_Box.BoxTypes.HorzLine:
								graf.DrawLine(pen, iX, iHalfHeight, iX + iWidth, iHalfHeight);
								break;
							case ITReportObject_Box.BoxTypes.VertLine:
								graf.DrawLine(pen, iHalfWidth, iY, iHalfWidth, iY + iHeight);
								break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}
		}
	}
}
