/*
 * Renders a string as a barcode image in pbBarcode and shows the same string in lbURL.
 * CustomBarCode reaches the BarCode component's private "generator" field through reflection, so
 * GenerateBarcode can cast it and set the DataMatrix matrix size.
 */
using DevExpress.BarCodes;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace SolviLin
{
    public partial class ucOmniConfigURLsBarcode : UserControl
    {
        public ucOmniConfigURLsBarcode()
        {
            InitializeComponent();
        }

        #region Get Generator object
        /// <summary>
        /// A subclass of the BarCode component that exposes the generator object used internally.
        /// </summary>
        public class CustomBarCode : BarCode
        {
            FieldInfo generatorField;

            public CustomBarCode()
                : base()
            {
                // GetField returns null when no field has that name, and Generator then throws on
                // use.
                generatorField = typeof(BarCode).GetField(
                                    "generator", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            /// <summary>
            /// Gets a reference to the ordinarily private generator instance inside the BarCode component.
            /// </summary>
            public DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase Generator
            {
                get { return generatorField.GetValue(this) as DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase; }
            }
        }
        #endregion

        public void GenerateBarcode(string strBarcodeData, Symbology symbBarcode)
        {
            lbURL.Text = strBarcodeData;

            using (CustomBarCode barCode = new CustomBarCode())
            {
                barCode.Symbology = symbBarcode;
                barCode.CodeText = strBarcodeData;

                // DataMatrix gets a fixed 32x32 matrix. QR receives the text as ASCII bytes in
                // binary compaction, so non-ASCII characters become '?'.
                if (symbBarcode == Symbology.DataMatrix)
                {
                    ((DataMatrixGenerator)barCode.Generator).MatrixSize = DataMatrixSize.Matrix32x32;
                }
                else if (symbBarcode == Symbology.QRCode)
                {
                    barCode.CodeBinaryData = Encoding.ASCII.GetBytes(strBarcodeData);
                    barCode.Options.QRCode.CompactionMode = QRCodeCompactionMode.Binary;
                }

                // The image is taken before the using block disposes the component.
                pbBarcode.Image = barCode.BarCodeImage;
            }

        }
    }
}
