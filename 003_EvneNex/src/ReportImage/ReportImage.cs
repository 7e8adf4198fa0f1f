/*
 * Draws a report by evaluating its properties, filling the background and handing each report
 * object to its type-specific Draw in list order. Later objects therefore paint over earlier ones.
 * All drawers scale report design units into rectBounds. RenderToImageFile sizes a bitmap from the
 * report dimensions times a dots-per-unit factor, renders with evaluation on, and saves it as PNG.
 * ReportDPI is used only by subreports, to size their off-screen render.
 */
using EvneNex.Reports; 
using EvneNex; 
using System.Drawing; 
using System.Drawing.Imaging; 
 
namespace ReportImage 
{ 
 class ReportImage 
 { 
  ITReport _report; 
  /// <summary>
  /// Set this before rendering when subreports are present. It is their pixels per report unit.
  /// </summary>
  public SizeF ReportDPI = new SizeF(); 
  public ReportImage(ITReport Report) 
  { 
   _report = Report; 
  } 
 
  //Rectbounds expected to be at 200 dpi, so if it is 800x640 the report should be 1600x1280 pixels. 
  public void RenderToGraphics(Graphics graf, Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, ITReportObject SelectedContainedObject) 
  { 
   // Report-level properties must be evaluated before the background brush reads
   // BackgroundColor.RunningValue.
   _report.EvaluateProperties(Program, false); 
   using (Brush bb = new SolidBrush(_report.BackgroundColor.RunningValue)) 
   { 
    graf.FillRectangle(bb, rectBounds); 
   }    
 
   for (int i = 0; i < _report.listReportObjects.Count; i++) 
   { 
    ITReportObject candidate = _report.listReportObjects.GetObjectAt(i); 
 
    if (candidate != null) 
    { 
     // Text drawing takes a ref row offset. A fresh zero is passed for each object so nothing
     // carries over between objects.
     int iDummyRowOffset = 0; 
     if (candidate is ITReportObject_Text) 
     { 
      ReportImage_Text.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Text, 
       false, new Rectangle(), ref iDummyRowOffset, false, false, 0, ""); 
     } 
     else if (candidate is ITReportObject_Image) 
     {      
      ReportImage_Image.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Image); 
     }     
     else if (candidate is ITReportObject_Box) 
     { 
      ReportImage_Box.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Box); 
     }      
     else if (candidate is ITReportObject_Table) 
     { 
      ReportImage_Table.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Table, SelectedContainedObject); 
     } 
     else if (candidate is ITReportObject_Barcode) 
     { 
      ReportImage_Barcode.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Barcode); 
     } 
	 else if (candidate is ITReportObject_Subreport)
	 {
		 ReportImage_Subreport.Draw(graf, rectBounds, Program, bEvaluate, _report, candidate as ITReportObject_Subreport, ReportDPI);
	 }
    } 
   } 
  } 
 
  public void RenderToImageFile(string strFileName, ITProgramCore Program, int iDPU) 
  { 
   // The pixel size is the design size times iDPU, truncated. For example, a width of 4.0 at 200
   // gives 800 pixels.
   int worX = (int)(_report.ReportWidth.DesignValue * iDPU); 
   int worY = (int)(_report.ReportHeight.DesignValue * iDPU); 
 
   using (Bitmap bmp = new Bitmap(worX, worY)) 
   { 
    using (Graphics graf = Graphics.FromImage(bmp)) 
    { 
     RenderToGraphics(graf, new Rectangle(0, 0, worX, worY), Program, true, null); 
    } 
 
    bmp.Save(strFileName, ImageFormat.Png); 
   } 
  } 
 } 
} 
