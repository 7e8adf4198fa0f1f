/*
 * Builds a report whose single detail band holds a 200 by 200 QR code bound to the
 * ClientDownloadURL parameter, so the printed code carries whatever URL the caller sets.
 */
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Printable page of the Client Download URL and its barcode, for handing out to device users. The caller sets the
    /// parameters ClientDownloadURL and ProductName, then exports it.
    /// </summary>
    public class rptClientDownloadURLBarcode : DevExpress.XtraReports.UI.XtraReport
    {
        private Parameter ProductName;
        private Parameter ClientDownloadURL;
        private DetailBand Detail;
        private XRBarCode xrBarCodeClientDownloadURL;

        public rptClientDownloadURLBarcode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both parameters are hidden, so the report never prompts for them. Byte compaction lets
        /// the QR code hold any character of the URL.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProductName = new Parameter();
            this.ClientDownloadURL = new Parameter();
            this.Detail = new DetailBand();
            this.xrBarCodeClientDownloadURL = new XRBarCode();
            QRCodeGenerator qrCodeGenerator1 = new QRCodeGenerator() { CompactionMode = QRCodeCompactionMode.Byte };
            // 
            // ProductName
            // 
            this.ProductName.Description = "Product";
            this.ProductName.Name = "ProductName";
            this.ProductName.Visible = false;
            // 
            // ClientDownloadURL
            // 
            this.ClientDownloadURL.Description = "Client Download URL";
            this.ClientDownloadURL.Name = "ClientDownloadURL";
            this.ClientDownloadURL.Visible = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrBarCodeClientDownloadURL });
            this.Detail.Name = "Detail";
            // 
            // xrBarCodeClientDownloadURL
            // 
            this.xrBarCodeClientDownloadURL.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.ClientDownloadURL, "Text", "") });
            this.xrBarCodeClientDownloadURL.Name = "xrBarCodeClientDownloadURL";
            this.xrBarCodeClientDownloadURL.SizeF = new System.Drawing.SizeF(200F, 200F);
            this.xrBarCodeClientDownloadURL.Symbology = qrCodeGenerator1;
            // 
            // rptClientDownloadURLBarcode
            // 
            this.DisplayName = "Client Download URL";
            this.Name = "rptClientDownloadURLBarcode";
            this.Parameters.Add(this.ProductName);
            this.Parameters.Add(this.ClientDownloadURL);
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
