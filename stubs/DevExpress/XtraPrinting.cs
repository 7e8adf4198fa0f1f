// Stand-in for the DevExpress WinForms suite: printing, barcodes and reports (DevExpress.XtraPrinting and its
// BarCode namespace, DevExpress.BarCodes, DevExpress.XtraReports.UI/.Parameters, DevExpress.XtraPdfViewer,
// DevExpress.Printing). The report engine and PDF viewer are not rebuilt: barcode images are drawn by ZXing.Net,
// and a report's PDF (its parameters as text, then its barcodes) is written by iTextSharp. Only what the project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraPrinting
{
    public class HtmlExportOptions
    {
        public bool TableLayout { get; set; } = true;
        public string Title { get; set; } = "";
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum DataMatrixSize
    {
        MatrixAuto, Matrix10x10, Matrix12x12, Matrix14x14, Matrix16x16, Matrix18x18, Matrix20x20, Matrix22x22, Matrix24x24,
        Matrix26x26, Matrix32x32, Matrix36x36, Matrix40x40, Matrix44x44, Matrix48x48, Matrix52x52, Matrix64x64
    }

    public enum QRCodeCompactionMode { AlphaNumeric, Numeric, Byte, Binary = Byte }

    /// <summary>The settings of one symbology, used when the image is drawn.</summary>
    public abstract class BarCodeGeneratorBase
    {
        internal abstract ZXing.BarcodeFormat Format { get; }
        internal virtual ZXing.Common.EncodingOptions CreateOptions() => new ZXing.Common.EncodingOptions();
    }

    public class DataMatrixGenerator : BarCodeGeneratorBase
    {
        public DataMatrixSize MatrixSize { get; set; }
        internal override ZXing.BarcodeFormat Format => ZXing.BarcodeFormat.DATA_MATRIX;
        internal override ZXing.Common.EncodingOptions CreateOptions()
        {
            var o = new ZXing.Datamatrix.DatamatrixEncodingOptions { SymbolShape = ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE };
            if (MatrixSize != DataMatrixSize.MatrixAuto)
            {
                int n = int.Parse(MatrixSize.ToString().Substring("Matrix".Length).Split('x')[0]);
                o.MinSize = new ZXing.Dimension(n, n);
                o.MaxSize = new ZXing.Dimension(n, n);
            }
            return o;
        }
    }

    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        internal override ZXing.BarcodeFormat Format => ZXing.BarcodeFormat.QR_CODE;
        internal override ZXing.Common.EncodingOptions CreateOptions() =>
            new ZXing.QrCode.QrCodeEncodingOptions { CharacterSet = CompactionMode == QRCodeCompactionMode.Byte ? "ISO-8859-1" : null };
    }

    public class Code128Generator : BarCodeGeneratorBase
    {
        internal override ZXing.BarcodeFormat Format => ZXing.BarcodeFormat.CODE_128;
    }
}

namespace DevExpress.BarCodes
{
    using DevExpress.XtraPrinting.BarCode;

    public enum Symbology { Code128, QRCode, DataMatrix }

    public class QRCodeOptions
    {
        private readonly BarCode owner;
        internal QRCodeOptions(BarCode owner) { this.owner = owner; }
        public QRCodeCompactionMode CompactionMode
        {
            get { return (owner.CurrentGenerator as QRCodeGenerator)?.CompactionMode ?? QRCodeCompactionMode.AlphaNumeric; }
            set { if (owner.CurrentGenerator is QRCodeGenerator g) g.CompactionMode = value; }
        }
    }

    public class BarCodeOptions
    {
        internal BarCodeOptions(BarCode owner) { QRCode = new QRCodeOptions(owner); }
        public QRCodeOptions QRCode { get; }
    }

    /// <summary>A barcode of the chosen symbology for CodeText (or CodeBinaryData), drawn by ZXing.Net.</summary>
    public class BarCode : Component
    {
        private Symbology symbology;
        private BarCodeGeneratorBase generator = new Code128Generator();

        public BarCode() { Options = new BarCodeOptions(this); }

        public Symbology Symbology
        {
            get { return symbology; }
            set
            {
                symbology = value;
                generator = value == Symbology.QRCode ? new QRCodeGenerator() : value == Symbology.DataMatrix ? new DataMatrixGenerator() : new Code128Generator();
            }
        }

        internal BarCodeGeneratorBase CurrentGenerator => generator;
        public string CodeText { get; set; } = "";
        public byte[] CodeBinaryData { get; set; }
        public BarCodeOptions Options { get; }
        /// <summary>Pixels per barcode module.</summary>
        public int Module { get; set; } = 4;

        public Image BarCodeImage
        {
            get
            {
                string content = CodeBinaryData != null && generator is QRCodeGenerator q && q.CompactionMode == QRCodeCompactionMode.Byte
                    ? Encoding.GetEncoding(28591).GetString(CodeBinaryData) : CodeText ?? "";
                var matrix = Encode(generator, content);
                var bmp = new Bitmap(matrix.Width * Module, matrix.Height * Module);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int y = 0; y < matrix.Height; y++)
                        for (int x = 0; x < matrix.Width; x++)
                            if (matrix[x, y]) g.FillRectangle(Brushes.Black, x * Module, y * Module, Module, Module);
                }
                return bmp;
            }
        }

        /// <summary>The modules of the content's barcode, with a quiet zone of one module.</summary>
        internal static ZXing.Common.BitMatrix Encode(BarCodeGeneratorBase generator, string content)
        {
            var options = generator.CreateOptions();
            options.Margin = 1;
            options.PureBarcode = true;
            return new ZXing.MultiFormatWriter().encode(content, generator.Format, 0, generator is Code128Generator ? 40 : 0, options.Hints);
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter of that name, or null.</summary>
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.BarCodes;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.Parameters;

    /// <summary>A control of a report band, its size in hundredths of an inch; its text is bound to a parameter.</summary>
    public class XRControl : Component
    {
        public string Name { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100F, 23F);
        public List<XRBinding> DataBindings { get; } = new List<XRBinding>();
        public List<XRControl> Controls { get; } = new List<XRControl>();
        internal string BoundText => Convert.ToString(DataBindings.FirstOrDefault(b => b.PropertyName == "Text")?.Parameter.Value);
    }

    public class XRBinding
    {
        public XRBinding(Parameter parameter, string propertyName, string formatString) { Parameter = parameter; PropertyName = propertyName; }
        public Parameter Parameter { get; }
        public string PropertyName { get; }
    }

    public class Band : XRControl { }

    public class DetailBand : Band { }

    /// <summary>A barcode of its Text in its symbology, drawn by ZXing.Net.</summary>
    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; } = new Code128Generator();
    }

    /// <summary>A report; the layout engine is not rebuilt: its PDF lists the report's name and its parameters, then
    /// draws the barcodes of its bands.</summary>
    public class XtraReport : Component
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public List<Band> Bands { get; } = new List<Band>();

        public void ExportToPdf(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write)) ExportToPdf(stream);
        }

        public void ExportToPdf(Stream stream)
        {
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 36, 36, 36, 36);
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, stream);
            writer.CloseStream = false;
            doc.Open();
            var title = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA_BOLD, 14);
            var body = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA, 11);
            doc.Add(new iTextSharp.text.Paragraph(DisplayName ?? Name ?? GetType().Name, title));
            foreach (var p in Parameters)
                doc.Add(new iTextSharp.text.Paragraph((p.Description ?? p.Name) + ": " + Convert.ToString(p.Value), body));
            foreach (var barCode in Bands.SelectMany(b => b.Controls).OfType<XRBarCode>())
            {
                // Gray pixels, 4x4 a module, scaled to the control's size without smoothing.
                var m = BarCode.Encode(barCode.Symbology, barCode.BoundText);
                int width = m.Width * 4, height = m.Height * 4;
                var pixels = new byte[width * height];
                for (int i = 0; i < pixels.Length; i++) pixels[i] = m[i % width / 4, i / width / 4] ? (byte)0 : (byte)255;
                var image = iTextSharp.text.Image.GetInstance(width, height, 1, 8, pixels);
                image.ScaleToFit(barCode.SizeF.Width * 0.72f, barCode.SizeF.Height * 0.72f);
                doc.Add(image);
            }
            doc.Close();
        }
    }
}

namespace DevExpress.XtraPdfViewer
{
    /// <summary>Kept for the namespace (no PDF viewer is used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.Printing
{
    /// <summary>Kept for the namespace (no type of it is used).</summary>
    internal static class NamespaceDoc { }
}
