/*
 * Renders a report's objects onto a GDI+ surface, either one supplied by the caller or a bitmap
 * that is saved as a PNG file. RenderToGraphics evaluates the report-level properties, paints the
 * background over the whole clip area, then walks the report's object list in order and hands each
 * non-null object to the drawer for its type, so later objects paint over earlier ones.
 * RenderToImageFile sizes a bitmap from the report's design dimensions, draws into it with
 * evaluation turned on, and writes it to disk. ReportDPI is passed on only to subreport drawing.
 */
using System.Linq;
using System.Windows.Forms;
using EvneNex.Reports;
using EvneNex;
using EvneNex.Elements;

using SysG = System.Drawing;

namespace ReportImage
{
    class ReportImage
    {
        /// <summary>
        /// Set once by the constructor; every render call reads its size, background and object
        /// list.
        /// </summary>
        private EvneNex.Reports.ITReport _report = null;
        /// <summary>
        /// Defaults to 0 by 0 unless the caller assigns it before rendering.
        /// </summary>
        public SysG.SizeF ReportDPI = new System.Drawing.SizeF();  // The DPI of the target device; normally would come from a graphics::DPI
        public ReportImage(EvneNex.Reports.ITReport Report)
        {
            _report = Report;
        }

        public void RenderToGraphics(SysG.Graphics graf, SysG.Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, ITReportObject SelectedContainedObject)
        {
            // Must run before BackgroundColor.RunningValue is read below. It is called with false
            // whatever bEvaluate holds.
            _report.EvaluateProperties(Program, false);

            // Fill the entire background with the background color
            using (SysG.SolidBrush brBackground = new SysG.SolidBrush(_report.BackgroundColor.RunningValue))
            {
                // Uses ClipBounds rather than rectBounds, so the whole visible area is painted,
                // not just the report rectangle.
                graf.FillRectangle(brBackground, graf.ClipBounds);
            }

            // Now handle drawing of the report objects, each depending on type (text, box, image, etc)
            for (int i = 0; i < _report.listReportObjects.Count; i++)
            {
                ITReportObject tro = _report.listReportObjects.GetObjectAt(i);
                if (tro != null)
                {
                    // The text drawer takes a ref running cell position for table layout. For a
                    // standalone text object it gets a throwaway zero, IsTable false and an empty
                    // table rectangle.
                    int iCellLeft = 0;
                    if (tro is ITReportObject_Text)
                    {
                        ReportImage_Text.Draw(graf, rectBounds, Program, bEvaluate, _report, tro as ITReportObject_Text, false, new SysG.Rectangle(), ref iCellLeft, false, false, 0,"");
                    }
                    else if (tro is ITReportObject_Image)
                    {
                        ReportImage_Image.Draw(graf, rectBounds, Program, bEvaluate, _report, tro as ITReportObject_Image);
                    }
                    else if (tro is ITReportObject_Box)
                    {
                        ReportImage_Box.Draw(graf, rectBounds, Program, bEvaluate, _report, tro as ITReportObject_Box);
                    }
                    else if (tro is ITReportObject_Table)
                    {
                        ReportImage_Table.Draw(graf, rectBounds, Program, bEvaluate, _report, (tro as ITReportObject_Table), SelectedContainedObject);
                    }
                    else if (tro is ITReportObject_Barcode)
                    {
                        ReportImage_Barcode.Draw(graf, rectBounds, Program, bEvaluate, _report, tro as ITReportObject_Barcode);
                    }
                    else if (tro is ITReportObject_Subreport)
                    {
                        ReportImage_Subreport.Draw(graf, rectBounds, Program, bEvaluate, _report, tro as ITReportObject_Subreport, ReportDPI);
                    }
                }
            }
        }

        public void RenderToImageFile(string strFileName, EvneNex.ITProgramCore Program, int iDPU /* DPI == Dots Per Unit */)
        {
            // Create the base bitmap scaled to the size of our DPI
            int iWidth = (int)(_report.ReportWidth.DesignValue * iDPU);
            int iHeight = (int)(_report.ReportHeight.DesignValue * iDPU);

            using (SysG.Bitmap renderedBitmap = new SysG.Bitmap(iWidth, iHeight))
            {
                using (SysG.Graphics renderer = SysG.Graphics.FromImage(renderedBitmap))
                {
                    renderer.Clear(SysG.Color.White);

                    // Now handle drawing of the report objects, each depending on type (text, box, image, etc)
                    RenderToGraphics(renderer, new SysG.Rectangle(0, 0, iWidth, iHeight), Program, true, null);
                }
                // Saved after the Graphics object is disposed, so all drawing has finished before
                // the file is written.
                renderedBitmap.Save(strFileName, SysG.Imaging.ImageFormat.Png);
            }
        }
    }


}
