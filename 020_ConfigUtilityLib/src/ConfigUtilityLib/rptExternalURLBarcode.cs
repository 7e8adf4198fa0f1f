/*
 * Builds a report whose single detail band holds a 200 by 200 Data Matrix code bound to the
 * ExternalURL parameter, so the printed code carries whatever URL the caller sets.
 */
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Printable page of the External Server URL and its barcode, for handing out to device users. The caller sets the
    /// parameters ExternalURL and ProductName, then exports it.
    /// </summary>
    public class rptExternalURLBarcode : DevExpress.XtraReports.UI.XtraReport
    {
        private Parameter ProductName;
        private Parameter ExternalURL;
        private DetailBand Detail;
        private XRBarCode xrBarCodeExternalURL;

        public rptExternalURLBarcode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both parameters are hidden, so the report never prompts for them and the caller must
        /// fill them in.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProductName = new Parameter();
            this.ExternalURL = new Parameter();
            this.Detail = new DetailBand();
            this.xrBarCodeExternalURL = new XRBarCode();
            DataMatrixGenerator dataMatrixGenerator1 = new DataMatrixGenerator();
            // 
            // ProductName
            // 
            this.ProductName.Description = "Product";
            this.ProductName.Name = "ProductName";
            this.ProductName.Visible = false;
            // 
            // ExternalURL
            // 
            this.ExternalURL.Description = "External Server URL";
            this.ExternalURL.Name = "ExternalURL";
            this.ExternalURL.Visible = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrBarCodeExternalURL });
            this.Detail.Name = "Detail";
            // 
            // xrBarCodeExternalURL
            // 
            this.xrBarCodeExternalURL.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.ExternalURL, "Text", "") });
            this.xrBarCodeExternalURL.Name = "xrBarCodeExternalURL";
            this.xrBarCodeExternalURL.SizeF = new System.Drawing.SizeF(200F, 200F);
            this.xrBarCodeExternalURL.Symbology = dataMatrixGenerator1;
            // 
            // rptExternalURLBarcode
            // 
            this.DisplayName = "External Server URL";
            this.Name = "rptExternalURLBarcode";
            this.Parameters.Add(this.ProductName);
            this.Parameters.Add(this.ExternalURL);
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
