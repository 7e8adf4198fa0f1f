/*
 * Writes a report into a PDF with iTextSharp. RenderToPDF walks the report's objects in list order
 * and hands each one to the PDF drawer for its type, passing a bounds rectangle in PDF units.
 * RenderToPDFFile builds the output in a temporary file beside the target. If the target already
 * exists, its pages are copied in first; a new page then receives the rendered report, and the
 * temporary file finally replaces the target. GetPaperSize maps the program's paper-size
 * enumeration to iTextSharp page sizes for the document's starting size.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ReportPDF
{
    internal class ReportPDF
    {
        /// <summary>
        /// The report that every call on this instance renders; it is set once by the constructor.
        /// </summary>
        EvneNex.Reports.ITReport _report = null;
        /// <summary>
        /// Forwarded only to subreport drawing. It stays 0×0 unless a caller sets it.
        /// </summary>
        public System.Drawing.SizeF ReportDPI = new System.Drawing.SizeF();

        public ReportPDF(EvneNex.Reports.ITReport Report)
        {
            _report = Report;
        }

        public void RenderToPDF(Document doc, PdfContentByte cb, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, EvneNex.Reports.ITReportObject SelectedContainedObject)
        {
            // Report-level properties are evaluated with false, whatever bEvaluate is. The flag is
            // only passed on to the object drawers.
            _report.EvaluateProperties(Program, false);

            // Objects are drawn one after another in list order. Null entries are skipped, and
            // types not tested below are ignored.
            for (int i=0; i<_report.listReportObjects.Count; i++)
            {
                EvneNex.Reports.ITReportObject ro = _report.listReportObjects.GetObjectAt(i);
                if (ro != null)
                {
                    // Each stand-alone text gets a new zero cell position passed by ref, along
                    // with IsTable false, an empty rectangle and row 0.
                    int iTableLastCellLeft = 0;
                    if (ro is EvneNex.Reports.ITReportObject_Text)
                    {
                        ReportPDF_Text.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Text, false, new Rectangle(0,0), ref iTableLastCellLeft, false, false, 0, "");
                    }
                    else if (ro is EvneNex.Reports.ITReportObject_Image)
                    {
                        ReportPDF_Image.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Image);
                    }
                    else if (ro is EvneNex.Reports.ITReportObject_Box)
                    {
                        ReportPDF_Box.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Box);
                    }
                    else if (ro is EvneNex.Reports.ITReportObject_Table)
                    {
                        ReportPDF_Table.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Table, SelectedContainedObject);
                    }
                    else if (ro is EvneNex.Reports.ITReportObject_Barcode)
                    {
                        ReportPDF_Barcode.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Barcode);
                    }
                    else if (ro is EvneNex.Reports.ITReportObject_Subreport)
                    {
                        ReportPDF_Subreport.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ro as EvneNex.Reports.ITReportObject_Subreport, ReportDPI);
                    }
                }
            }
        }

        /// <summary>
        /// Renders into a temporary PDF, keeps any pages already in strFileName ahead of the new
        /// page, then moves the temporary file onto strFileName. iDPU converts report units to PDF
        /// units: a report 8.5 wide at 72 gives a render width of 612.
        /// </summary>
        public void RenderToPDFFile(string strFileName, 
                                    EvneNex.ITProgramCore Program, 
                                    EvneNex.Reports.PDFPaperSizes.PaperSizes ePaperSize,
                                    int iDPU)
        {
            int iWidth = (int)(_report.ReportWidth.DesignValue * iDPU);
            int iHeight = (int)(_report.ReportHeight.DesignValue * iDPU);

            // The temporary file sits in the target's folder under a fixed name. A leftover one is
            // removed first, and if that delete fails, FileMode.Create below still truncates it.
            string strTempFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strFileName), "~tempPDF.pdf");
            try
            {
                if (System.IO.File.Exists(strTempFile))
                {
                    System.IO.File.Delete(strTempFile);
                }
            }
            catch
            {
            }

            // Zero margins. The paper size stays the page size until SetPageSize changes it in the
            // copy loop below.
            Document doc =new Document(GetPaperSize(ePaperSize), 0, 0, 0, 0);
            PdfWriter writer = PdfWriter.GetInstance(doc,
                                        new System.IO.FileStream(strTempFile, System.IO.FileMode.Create));            
            
            doc.Open();            
            // Copying the existing pages means rendering onto the same file adds a page after its
            // current content instead of replacing it.
            if(System.IO.File.Exists(strFileName))
            {                
                PdfContentByte cb = writer.DirectContent;
                PdfReader reader = new PdfReader(strFileName);

                // PDF page numbers are 1-based, so the loop runs from 1 through NumberOfPages.
                for (int pageNumber = 1; pageNumber < reader.NumberOfPages + 1; pageNumber++)
                {
                    // Every copied page takes its own size from the source.
                    doc.SetPageSize(reader.GetPageSizeWithRotation(pageNumber));
                    // SetPageSize applies to the page started by the next NewPage, so these two
                    // calls must stay in this order.
                    doc.NewPage();

                    // A blank chunk on the first copied page carries a named destination equal to
                    // the file path.
                    if (pageNumber == 1)
                    {
                        Chunk c = new Chunk(" ");
                        c.SetLocalDestination(strFileName);
                        doc.Add(c);
                    }

                    PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);
                    int rotation = reader.GetPageRotation(pageNumber);

                    // Pages rotated a quarter turn are placed with the matrix (0,-1,1,0) and
                    // shifted up by the rotated page height, which turns their content into the
                    // rotated page's frame. All other pages, including 180, are placed unchanged.
                    if (rotation == 90 || rotation == 270)
                    {
                        cb.AddTemplate(page, 0, -1f, 1f, 0, 0f, reader.GetPageSizeWithRotation(pageNumber).Height);
                    }
                    else
                    {
                        cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                    }   
                    
                }
                // FreeReader writes out what the writer still needs from this reader, so it has to
                // come before the reader is closed.
                writer.FreeReader(reader);
                reader.Close();
            }            
            // The report always goes on a new page after any copied ones. When pages were copied,
            // that page takes the size last set in the loop, not the paper size.
            doc.NewPage();
            // The render area is the report size scaled by iDPU, drawn with evaluation on and
            // nothing selected.
            RenderToPDF(doc, writer.DirectContent, new Rectangle(0,0,iWidth, iHeight), Program, true, null);
            // Close finishes the document. The source reader was closed above, so strFileName is
            // no longer held open and the delete below can remove it.
            doc.Close();

            try
            {
                // Delete failures are ignored. If the target is then still present, File.Move
                // throws, because it does not overwrite.
                if(System.IO.File.Exists(strFileName))
                {
                    System.IO.File.Delete(strFileName);
                }
            }
            catch
            {
            }

            System.IO.File.Move(strTempFile, strFileName);
        }

        private iTextSharp.text.Rectangle GetPaperSize(EvneNex.Reports.PDFPaperSizes.PaperSizes ePaperSize)
        {
            // Letter is the result for any value that has no case below.
            iTextSharp.text.Rectangle retPaperSize = iTextSharp.text.PageSize.Letter;

            switch (ePaperSize)
            {
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A0:
                    retPaperSize = iTextSharp.text.PageSize.A0;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A1:
                    retPaperSize = iTextSharp.text.PageSize.A1;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A2:
                    retPaperSize = iTextSharp.text.PageSize.A2;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A3:
                    retPaperSize = iTextSharp.text.PageSize.A3;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A4:
                    retPaperSize = iTextSharp.text.PageSize.A4;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A5:
                    retPaperSize = iTextSharp.text.PageSize.A5;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A6:
                    retPaperSize = iTextSharp.text.PageSize.A6;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A7:
                    retPaperSize = iTextSharp.text.PageSize.A7;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A8:
                    retPaperSize = iTextSharp.text.PageSize.A8;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A9:
                    retPaperSize = iTextSharp.text.PageSize.A9;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.A10:
                    retPaperSize = iTextSharp.text.PageSize.A10;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ARCH_A:
                    retPaperSize = iTextSharp.text.PageSize.ArchA;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ARCH_B:
                    retPaperSize = iTextSharp.text.PageSize.ArchB;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ARCH_C:
                    retPaperSize = iTextSharp.text.PageSize.ArchC;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ARCH_D:
                    retPaperSize = iTextSharp.text.PageSize.ArchD;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ARCH_E:
                    retPaperSize = iTextSharp.text.PageSize.ArchE;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B0:
                    retPaperSize = iTextSharp.text.PageSize.B0;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B1:
                    retPaperSize = iTextSharp.text.PageSize.B1;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B2:
                    retPaperSize = iTextSharp.text.PageSize.B2;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B3:
                    retPaperSize = iTextSharp.text.PageSize.B3;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B4:
                    retPaperSize = iTextSharp.text.PageSize.B4;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B5:
                    retPaperSize = iTextSharp.text.PageSize.B5;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B6:
                    retPaperSize = iTextSharp.text.PageSize.B6;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B7:
                    retPaperSize = iTextSharp.text.PageSize.B7;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B8:
                    retPaperSize = iTextSharp.text.PageSize.B8;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B9:
                    retPaperSize = iTextSharp.text.PageSize.B9;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.B10:
                    retPaperSize = iTextSharp.text.PageSize.B10;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.CROWN_OCTAVO:
                    retPaperSize = iTextSharp.text.PageSize.CrownOctavo;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.CROWN_QUARTO:
                    retPaperSize = iTextSharp.text.PageSize.CrownQuarto;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.DEMY_OCTAVO:
                    retPaperSize = iTextSharp.text.PageSize.DemyOctavo;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.DEMY_QUARTO:
                    retPaperSize = iTextSharp.text.PageSize.DemyQuarto;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.EXECUTIVE:
                    retPaperSize = iTextSharp.text.PageSize.Executive;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.FLSA:
                    retPaperSize = iTextSharp.text.PageSize.Flsa;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.FLSE:
                    retPaperSize = iTextSharp.text.PageSize.Flse;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.HALFLETTER:
                    retPaperSize = iTextSharp.text.PageSize.Halfletter;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ID_1:
                    retPaperSize = iTextSharp.text.PageSize.Id1;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ID_2:
                    retPaperSize = iTextSharp.text.PageSize.Id2;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ID_3:
                    retPaperSize = iTextSharp.text.PageSize.Id3;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.LARGE_CROWN_OCTAVO:
                    retPaperSize = iTextSharp.text.PageSize.LargeCrownOctavo;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.LARGE_CROWN_QUARTO:
                    retPaperSize = iTextSharp.text.PageSize.LargeCrownQuarto;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.LEDGER:
                    retPaperSize = iTextSharp.text.PageSize.Ledger;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.LEGAL:
                    retPaperSize = iTextSharp.text.PageSize.Legal;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.LETTER:
                    retPaperSize = iTextSharp.text.PageSize.Letter;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.NOTE:
                    retPaperSize = iTextSharp.text.PageSize.Note;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.PENGUIN_LARGE_PAPERBACK:
                    retPaperSize = iTextSharp.text.PageSize.PenguinLargePaperback;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.PENGUIN_SMALL_PAPERBACK:
                    retPaperSize = iTextSharp.text.PageSize.PenguinSmallPaperback;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.POSTCARD:
                    retPaperSize = iTextSharp.text.PageSize.Postcard;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ROYAL_OCTAVO:
                    retPaperSize = iTextSharp.text.PageSize.RoyalOctavo;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.ROYAL_QUARTO:
                    retPaperSize = iTextSharp.text.PageSize.RoyalQuarto;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.SMALL_PAPERBACK:
                    retPaperSize = iTextSharp.text.PageSize.SmallPaperback;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes.TABLOID:
                    retPaperSize = iTextSharp.text.PageSize.Tabloid;
                    break;
                case EvneNex.Reports.PDFPaperSizes.PaperSizes._11X17:
                    retPaperSize = iTextSharp.text.PageSize._11X17;
                    break;
            }


            return retPaperSize;
        }
    }
}
