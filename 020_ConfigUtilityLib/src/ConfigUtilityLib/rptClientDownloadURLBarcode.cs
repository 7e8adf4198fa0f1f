using DevExpress.XtraReports.Parameters;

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

        public rptClientDownloadURLBarcode()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ProductName = new Parameter();
            this.ClientDownloadURL = new Parameter();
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
            // rptClientDownloadURLBarcode
            // 
            this.DisplayName = "Client Download URL";
            this.Name = "rptClientDownloadURLBarcode";
            this.Parameters.Add(this.ProductName);
            this.Parameters.Add(this.ClientDownloadURL);
        }
    }
}
