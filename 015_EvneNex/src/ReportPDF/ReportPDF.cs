/*
 * Renders a report's objects onto PDF pages with iTextSharp. RenderToPDF evaluates the report,
 * then hands each report object to the drawer class for its type, in list order. RenderToPDFFile
 * writes to a temporary file in the target's folder, copies any pages already in the target PDF,
 * appends one page holding the report, and then replaces the target with the temporary file. The
 * report object set in the constructor and the public ReportDPI field are shared state for both
 * methods.
 */
using EvneNex;
using EvneNex.Reports;
using EvneNex.Reports.PDFPaperSizes;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using System.Windows.Forms;
using System.IO;

namespace ReportPDF
{
    /// <summary>
    /// Wraps one report for PDF output. It is constructed with the report and reused for each
    /// render.
    /// </summary>
    class ReportPDF
    {
        /// <summary>
        /// The report that is rendered. It is set only in the constructor.
        /// </summary>
        private ITReport _report = null;
        /// <summary>
        /// Passed unchanged only to subreport drawing. Nothing in this class assigns it, so callers
        /// set it before rendering if subreports need it.
        /// </summary>
        public System.Drawing.SizeF ReportDPI;

        public ReportPDF(ITReport Report)
        {
            _report = Report;
        }

        /// <summary>
        /// The rectBounds argument is the area that report design coordinates are scaled into; the
        /// drawer classes compute their scale from it. bEvaluate is forwarded to each drawer, and
        /// SelectedContainedObject reaches only tables.
        /// </summary>
        public void RenderToPDF(Document doc, PdfContentByte cb, Rectangle rectBounds, ITProgramCore Program, bool bEvaluate, ITReportObject SelectedContainedObject)
        {
            // Report-level properties are evaluated with false whatever bEvaluate is, while each
            // object drawer below receives the caller's bEvaluate.
            _report.EvaluateProperties(Program, false);

            for (int i = 0; i < _report.listReportObjects.Count; i++)
            {
                ITReportObject ReportObject = _report.listReportObjects.GetObjectAt(i);
                // Null entries are skipped. Objects that match none of the types below are skipped
                // as well, without any message.
                if (ReportObject != null)
                {
                    // A fresh row offset of zero is given to each text object. The value the text
                    // drawer writes back through ref is not used afterwards.
                    int iRowOffset = 0;

                    // The type tests run in this order and the first match wins, so each object is
                    // drawn by one drawer only.
                    if (ReportObject is ITReportObject_Text)
                    {
                        ReportPDF_Text.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ReportObject as ITReportObject_Text, false, new Rectangle(0, 0), ref iRowOffset, false, false, 0, "");
                    }
                    else if (ReportObject is ITReportObject_Image)
                    {
                        ReportPDF_Image.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ReportObject as ITReportObject_Image);
                    }
                    else if (ReportObject is ITReportObject_Box)
                    {
                        ReportPDF_Box.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ReportObject as ITReportObject_Box);
                    }
                    else if (ReportObject is ITReportObject_Table)
                    {
                        ReportPDF_Table.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ReportObject as ITReportObject_Table, SelectedContainedObject);
                    }
                    else if (ReportObject is ITReportObject_Barcode)
                    {
                        ReportPDF_Barcode.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, ReportObject as ITReportObject_Barcode);
                    }
                    else if (ReportObject is ITReportObject_Subreport)
                    {
                        ReportPDF_Subreport.Draw(doc, cb, rectBounds, Program, bEvaluate, _report, (ITReportObject_Subreport)ReportObject, ReportDPI);
                    }
                }
            }
        }

        
        public void RenderToPDFFile(string strFileName, ITProgramCore Program, PaperSizes ePaperSize, int iDPU)
        {
            // Design size times units per inch, truncated to int. For example, a width of 8.5 with
            // iDPU 72 gives 612. These bounds set the drawing scale only; the PDF page size comes
            // from ePaperSize or from copied pages.
            int iPageWidth = (int)(_report.ReportWidth.DesignValue * iDPU);
            int iPageHeight = (int)(_report.ReportHeight.DesignValue * iDPU);

            // The temporary file is placed beside the target so that the final File.Move stays
            // within one folder.
            string sTempFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strFileName), "~tempPDF.pdf");
            try
            {
                // A leftover temporary file is removed first. Failures are ignored here because
                // FileMode.Create below truncates the file anyway, or throws if it can't open it.
                if (File.Exists(sTempFile))
                {
                    File.Delete(sTempFile);
                }
            }
            catch
            {

            }

            // Zero margins on every side, so absolute coordinates used by the drawers map straight
            // onto the page.
            Document doc = new Document(GetPaperSize(ePaperSize), 0.0f, 0.0f, 0.0f, 0.0f);

            // The writer must be bound to the document before Open, and Open must come before
            // anything is added.
            PdfWriter w = PdfWriter.GetInstance(doc, new FileStream(sTempFile, FileMode.Create));
            doc.Open();

            if (File.Exists(strFileName))
            {
                PdfContentByte cb = w.DirectContent;
                // The existing output is read before it is overwritten. The reader is released
                // once its pages are copied, so the final delete can remove the target.
                PdfReader reader = new PdfReader(strFileName);

                // iText page numbers are 1-based, so the loop runs from 1 through NumberOfPages.
                for (int pageN = 1; pageN < reader.NumberOfPages + 1; pageN++)
                {
                    // Every copied page takes its own size from the source.
                    doc.SetPageSize(reader.GetPageSizeWithRotation(pageN));
                    doc.NewPage();
                    // The first copied page gets a named local destination whose name is the
                    // target file path, added as a one-space chunk.
                    if (pageN == 1)
                    {
                        Chunk Dest = new Chunk(" ");
                        Dest.SetLocalDestination(strFileName);
                        doc.Add(Dest);
                    }

                    PdfImportedPage page = w.GetImportedPage(reader, pageN);
                    int rotation = reader.GetPageRotation(pageN);

                    // Pages with a 90 or 270 degree rotation are placed with the matrix (0, -1, 1,
                    // 0, 0, h), where h is the rotated height. This turns the imported page a
                    // quarter turn and lifts it by h so that it lands inside the page. Other
                    // rotations are placed unchanged.
                    if (rotation == 90 || rotation == 270)
                    {
                        cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(pageN).Height);
                    }
                    else
                    {
                        cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                    }
                }
                // FreeReader writes out what the writer still holds from this reader. The reader
                // can then be closed, which releases the target file.
                w.FreeReader(reader);
                reader.Close();
            }


            // The report always gets its own page after any copied pages. That page takes the page
            // size last set on the document, which is the last copied page's size when pages were
            // copied, and otherwise the size from ePaperSize.
            doc.NewPage();
            RenderToPDF(doc, w.DirectContent, new Rectangle(0, 0, iPageWidth, iPageHeight), Program, true, null);

            // Closing the document finishes the PDF in the temporary file.
            doc.Close();

            try
            {
                // Errors deleting the old target are ignored here. If the target is still present,
                // File.Move below throws because its destination exists.
                if (File.Exists(strFileName))
                {
                    File.Delete(strFileName);
                }
            }
            catch
            {

            }

            // The target is replaced only after the new PDF has been written completely.
            File.Move(sTempFile, strFileName);
        }

        /// <summary>
        /// Maps each PaperSizes value to the iText page size of the same name. Values without a
        /// case get LETTER.
        /// </summary>
        private Rectangle GetPaperSize(PaperSizes ePaperSize)
        {
            Rectangle rectSize = PageSize.LETTER;

            switch (ePaperSize)
            {
                case PaperSizes.A0:
                    rectSize = PageSize.A0;
                    break;
                case PaperSizes.A1:
                    rectSize = PageSize.A1;
                    break;
                case PaperSizes.A2:
                    rectSize = PageSize.A2;
                    break;

                case PaperSizes.A3:
                    rectSize = PageSize.A3;
                    break;
                case PaperSizes.A4:
                    rectSize = PageSize.A4;
                    break;
                case PaperSizes.A5:
                    rectSize = PageSize.A5;
                    break;

                case PaperSizes.A6:
                    rectSize = PageSize.A6;
                    break;
                case PaperSizes.A7:
                    rectSize = PageSize.A7;
                    break;
                case PaperSizes.A8:
                    rectSize = PageSize.A8;
                    break;

                case PaperSizes.A9:
                    rectSize = PageSize.A9;
                    break;
                case PaperSizes.A10:
                    rectSize = PageSize.A10;
                    break;
                case PaperSizes.ARCH_A:
                    rectSize = PageSize.ARCH_A;
                    break;

                case PaperSizes.ARCH_B:
                    rectSize = PageSize.ARCH_B;
                    break;
                case PaperSizes.ARCH_C:
                    rectSize = PageSize.ARCH_C;
                    break;
                case PaperSizes.ARCH_D:
                    rectSize = PageSize.ARCH_D;
                    break;

                case PaperSizes.ARCH_E:
                    rectSize = PageSize.ARCH_E;
                    break;
                case PaperSizes.B0:
                    rectSize = PageSize.B0;
                    break;
                case PaperSizes.B1:
                    rectSize = PageSize.B1;
                    break;

                case PaperSizes.B2:
                    rectSize = PageSize.B2;
                    break;
                case PaperSizes.B3:
                    rectSize = PageSize.B3;
                    break;
                case PaperSizes.B4:
                    rectSize = PageSize.B4;
                    break;

                case PaperSizes.B5:
                    rectSize = PageSize.B5;
                    break;
                case PaperSizes.B6:
                    rectSize = PageSize.B6;
                    break;
                case PaperSizes.B7:
                    rectSize = PageSize.B7;
                    break;

                case PaperSizes.B8:
                    rectSize = PageSize.B8;
                    break;
                case PaperSizes.B9:
                    rectSize = PageSize.B9;
                    break;
                case PaperSizes.B10:
                    rectSize = PageSize.B10;
                    break;

                case PaperSizes.CROWN_OCTAVO:
                    rectSize = PageSize.CROWN_OCTAVO;
                    break;
                case PaperSizes.CROWN_QUARTO:
                    rectSize = PageSize.CROWN_QUARTO;
                    break;
                case PaperSizes.DEMY_OCTAVO:
                    rectSize = PageSize.DEMY_OCTAVO;
                    break;

                case PaperSizes.DEMY_QUARTO:
                    rectSize = PageSize.DEMY_QUARTO;
                    break;
                case PaperSizes.EXECUTIVE:
                    rectSize = PageSize.EXECUTIVE;
                    break;
                case PaperSizes.FLSA:
                    rectSize = PageSize.FLSA;
                    break;

                case PaperSizes.FLSE:
                    rectSize = PageSize.FLSE;
                    break;
                case PaperSizes.HALFLETTER:
                    rectSize = PageSize.HALFLETTER;
                    break;
                case PaperSizes.ID_1:
                    rectSize = PageSize.ID_1;
                    break;

                case PaperSizes.ID_2:
                    rectSize = PageSize.ID_2;
                    break;
                case PaperSizes.ID_3:
                    rectSize = PageSize.ID_3;
                    break;
                case PaperSizes.LARGE_CROWN_OCTAVO:
                    rectSize = PageSize.LARGE_CROWN_OCTAVO;
                    break;

                case PaperSizes.LARGE_CROWN_QUARTO:
                    rectSize = PageSize.LARGE_CROWN_QUARTO;
                    break;
                case PaperSizes.LEDGER:
                    rectSize = PageSize.LEDGER;
                    break;
                case PaperSizes.LEGAL:
                    rectSize = PageSize.LEGAL;
                    break;

                case PaperSizes.LETTER:
                    rectSize = PageSize.LETTER;
                    break;
                case PaperSizes.NOTE:
                    rectSize = PageSize.NOTE;
                    break;
                case PaperSizes.PENGUIN_LARGE_PAPERBACK:
                    rectSize = PageSize.PENGUIN_LARGE_PAPERBACK;
                    break;

                case PaperSizes.PENGUIN_SMALL_PAPERBACK:
                    rectSize = PageSize.PENGUIN_SMALL_PAPERBACK;
                    break;
                case PaperSizes.POSTCARD:
                    rectSize = PageSize.POSTCARD;
                    break;
                case PaperSizes.ROYAL_OCTAVO:
                    rectSize = PageSize.ROYAL_OCTAVO;
                    break;

                case PaperSizes.ROYAL_QUARTO:
                    rectSize = PageSize.ROYAL_QUARTO;
                    break;
                case PaperSizes.SMALL_PAPERBACK:
                    rectSize = PageSize.SMALL_PAPERBACK;
                    break;
                case PaperSizes.TABLOID:
                    rectSize = PageSize.TABLOID;
                    break;

                case PaperSizes._11X17:
                    rectSize = PageSize._11X17;
                    break;
            }

            return rectSize;
        }
    }
}
