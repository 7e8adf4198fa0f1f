using DevExpress.XtraReports.Parameters;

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

        public rptExternalURLBarcode()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ProductName = new Parameter();
            this.ExternalURL = new Parameter();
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
            // rptExternalURLBarcode
            // 
            this.DisplayName = "External Server URL";
            this.Name = "rptExternalURLBarcode";
            this.Parameters.Add(this.ProductName);
            this.Parameters.Add(this.ExternalURL);
        }
    }
}
