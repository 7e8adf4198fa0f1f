/*
 * Lets the user choose and keep two server addresses, an external URL and a client download URL,
 * and show each as a barcode or export it as a PDF label. Entering the view runs LoadURLs.
 * LoadURLs fills each combo's text from the saved user setting, then from _ServerConfig, then from
 * a local IPv4 address. It then rebuilds each drop-down list with one entry per local IPv4
 * address, reusing the scheme and port of the current text. Every text change writes the value
 * back under _strUserSettingKey and rebuilds the list, so there is no separate save step.
 */
using ConfigUtilityLib;
using DevExpress.BarCodes;
using DevExpress.XtraEditors.Controls;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Security.Principal;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraPdfViewer;
using DevExpress.Dialogs.Core.View;
using FenreDor;

namespace SolviLin
{
    public partial class ucOmniConfigURLs : WindowsUINavigateControl
    {
        /// <summary>
        /// Created in the Load handler and read by LoadURLs, so navigation into the view has to
        /// come after Load has run.
        /// </summary>
        JalvoVan.ServerConfiguration _ServerConfig = null;
        /// <summary>
        /// Both URL values share this settings key and are told apart by the value names
        /// "ExternalURL" and "ClientDownloadURL".
        /// </summary>
        string _strUserSettingKey = @"PriroVo\ServerConfiguration";

        public ucOmniConfigURLs()
        {
            InitializeComponent();
        }

        private void ucOmniConfigURLs_Load(object sender, EventArgs e)
        {
            _ServerConfig = new JalvoVan.ServerConfiguration();
        }

        /// <summary>
        /// Both loads run before the fills because each fill takes its scheme and port from the
        /// text the load settled on. A load that changes the text already triggers a fill through
        /// the change handlers. The explicit calls cover the case where the text was already set
        /// and no change event fires.
        /// </summary>
        void LoadURLs()
        {
            _ServerConfig.LoadConfiguration();

            LoadExternalURL();
            LoadClientURL();

            FillExternalIPAddresses();
            FillClientIPAddresses();
        }

        #region External Endpoint
        void FillExternalIPAddresses()
        {
            // Try to preserve any address found in the current text.
            try
            {
                string strProtocol = "";
                string strPort = "";
                bool bAddress = false;

                //http://*:41200:
                string[] strEndpt = cbExternalURL.Text.Split(':');
                // Split always returns at least one element, so this is always true. Empty text
                // gives the single piece "", and the list then holds bare addresses with no scheme
                // or port.
                if (strEndpt.Length > 0)
                {
                    // The match is exact and case-sensitive: only lower-case "http" and "https"
                    // count as a scheme.
                    if (strEndpt[0] == "http")
                    {
                        strProtocol = "http://";
                        bAddress = true;
                    }
                    else if (strEndpt[0] == "https")
                    {

                        strProtocol = "https://";
                        bAddress = true;
                    }

                    int index = 0;
                    if (bAddress && strEndpt.Length >= 3) index = 2;
                    else if (bAddress == false && strEndpt.Length >= 2) index = 1;

                    if (index > 0) strPort = ":" + strEndpt[index];
                }

                // The list is cleared first so it holds only the current interfaces with the
                // current scheme and port.
                cbExternalURL.Properties.Items.Clear();
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in networkInterfaces)
                {
                    foreach (IPAddressInformation addressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (addressInformation.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addressInformation.Address))
                        {
                            string strIPAddr = strProtocol + addressInformation.Address.ToString() + strPort;
                            cbExternalURL.Properties.Items.Add(strIPAddr);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        void LoadExternalURL()
        {
            if (cbExternalURL.Text == "")
            {
                cbExternalURL.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "ExternalURL", "");
            }

            if (cbExternalURL.Text == "")
            {
                if (_ServerConfig.EndpointAddress == "" || _ServerConfig.EndpointAddress.Contains("localhost") || _ServerConfig.EndpointAddress.Contains("127.0.0.1"))
                {
                    // Get local IP address
                    NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface networkInterface in networkInterfaces)
                    {
                        foreach (IPAddressInformation addressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                        {

                            if (addressInformation.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addressInformation.Address))
                            {
                                cbExternalURL.Text = "http://" + addressInformation.Address.ToString() + ":41200";
                                // This break leaves only the inner loop, so every later interface
                                // with a non-loopback IPv4 address sets the text again and the
                                // last one wins. Each assignment also fires
                                // cbExternalURL_TextChanged.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    cbExternalURL.Text = _ServerConfig.EndpointAddress;
                }
            }
        }

        /// <summary>
        /// Runs on typing as well as on text set from code. It saves the value at once and rebuilds
        /// the list from the new scheme and port.
        /// </summary>
        private void cbExternalURL_TextChanged(object sender, EventArgs e)
        {
            RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "ExternalURL", cbExternalURL.Text);

            FillExternalIPAddresses();
        }

        /// <summary>
        /// Reads the product name, asks for a target file, fills the report's "ExternalURL" and
        /// "ProductName" parameters, exports the PDF and opens it. If a parameter name is missing
        /// from rptExternalURLBarcode, the indexer fails and the error reaches the flyout below.
        /// </summary>
        private void btnSavePDFConfig_Click(object sender, EventArgs e)
        {
            string strProduct = "";
            try
            {
                // The product name stays "" when the attribute is absent or empty, and a failure
                // here does not stop the export.
                object[] assemblyArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (assemblyArray.Length != 0)
                {
                    AssemblyProductAttribute productInfo = (AssemblyProductAttribute)assemblyArray[0];
                    if (productInfo.Product != "")
                    {
                        strProduct = productInfo.Product;
                    }
                }
            }
            catch
            {
            }
            try
            {
                XtraSaveFileDialog xfd = new XtraSaveFileDialog();
                xfd.CheckFileExists = false;
                xfd.CheckPathExists = true;
                xfd.DefaultExt = "pdf";
                xfd.FileName = "ExternalURL.pdf";
                xfd.Filter = "PDF Files (*.pdf)|*.pdf";
                xfd.OverwritePrompt = true;
                xfd.DefaultViewMode = ViewMode.List;
                // Cancelling the dialog ends the method without writing anything.
                if (xfd.ShowDialog() == DialogResult.OK)
                {
                    rptExternalURLBarcode lrptLabel = new rptExternalURLBarcode();
                    lrptLabel.Parameters["ExternalURL"].Value = cbExternalURL.Text;
                    lrptLabel.Parameters["ProductName"].Value = strProduct;
                    string strFileName = xfd.FileName;
                    lrptLabel.ExportToPdf(strFileName);

                    try
                    {
                        // Opens the PDF with the shell's default handler; a failure here is
                        // ignored because the file is already written.
                        Process.Start(strFileName);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through the hosting ucOmniConfig. This cast expects the parent
                // to be a DocumentContainer; if the manager's container is not a ucOmniConfig, the
                // message is not shown.
                ucOmniConfig omniConfig = ((DocumentContainer)this.Parent).Manager.ContainerControl as ucOmniConfig;
                if (omniConfig != null)
                {
                    omniConfig.ShowFlyoutMessageBox("Error", "Error: " + ex.Message, MessageBoxButtons.OK);
                }
            }
        }

        private void btnShowExternalURLBarcode_Click(object sender, EventArgs e)
        {
            ucOmniConfig omniConfig = ((DocumentContainer)this.Parent).Manager.ContainerControl as ucOmniConfig;
            if (omniConfig != null)
            {
                // The external URL is shown as a DataMatrix code, while the client URL below uses
                // a QR code.
                omniConfig.ShowBarcodeFlyout(cbExternalURL.Text, "External Server URL", Symbology.DataMatrix);
            }
        }
        #endregion

        #region Client Endpoint
        /// <summary>
        /// Same rebuild as FillExternalIPAddresses, applied to cbClientDownloadURL.
        /// </summary>
        void FillClientIPAddresses()
        {
            // Try to preserve any address found in the current text.
            try
            {
                string strProtocol = "";
                string strPort = "";
                bool bAddress = false;

                //http://*:41200:
                string[] strEndpt = cbClientDownloadURL.Text.Split(':');
                if (strEndpt.Length > 0)
                {
                    if (strEndpt[0] == "http")
                    {
                        strProtocol = "http://";
                        bAddress = true;
                    }
                    else if (strEndpt[0] == "https")
                    {

                        strProtocol = "https://";
                        bAddress = true;
                    }

                    int index = 0;
                    if (bAddress && strEndpt.Length >= 3) index = 2;
                    else if (bAddress == false && strEndpt.Length >= 2) index = 1;

                    if (index > 0) strPort = ":" + strEndpt[index];
                }

                cbClientDownloadURL.Properties.Items.Clear();
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in networkInterfaces)
                {
                    foreach (IPAddressInformation addressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (addressInformation.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addressInformation.Address))
                        {
                            string strIPAddr = strProtocol + addressInformation.Address.ToString() + strPort;
                            cbClientDownloadURL.Properties.Items.Add(strIPAddr);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same preference order as LoadExternalURL, using the "ClientDownloadURL" setting and
        /// _ServerConfig.ClientDownloadAddress. The local fallback uses port 41201, one above the
        /// external default.
        /// </summary>
        void LoadClientURL()
        {
            if (cbClientDownloadURL.Text == "")
            {
                cbClientDownloadURL.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "ClientDownloadURL", "");
            }

            if (cbClientDownloadURL.Text == "")
            {
                if (_ServerConfig.ClientDownloadAddress == "" || _ServerConfig.ClientDownloadAddress.Contains("localhost") || _ServerConfig.ClientDownloadAddress.Contains("127.0.0.1"))
                {
                    // Get local IP address
                    NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface networkInterface in networkInterfaces)
                    {
                        foreach (IPAddressInformation addressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                        {

                            if (addressInformation.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addressInformation.Address))
                            {
                                cbClientDownloadURL.Text = "http://" + addressInformation.Address.ToString() + ":41201";
                                // As in LoadExternalURL, the last interface with an IPv4 address
                                // wins, and each assignment fires
                                // cbClientDownloadURL_EditValueChanged.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    cbClientDownloadURL.Text = _ServerConfig.ClientDownloadAddress;
                }
            }
        }

        /// <summary>
        /// Hooked to EditValueChanged rather than TextChanged; it saves the value and rebuilds the
        /// list the same way as cbExternalURL_TextChanged.
        /// </summary>
        private void cbClientDownloadURL_EditValueChanged(object sender, EventArgs e)
        {
            RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "ClientDownloadURL", cbClientDownloadURL.Text);

            FillClientIPAddresses();
        }

        /// <summary>
        /// Same flow as btnSavePDFConfig_Click, using rptClientDownloadURLBarcode, the
        /// "ClientDownloadURL" parameter and "ClientDownloadURL.pdf" as the suggested file name.
        /// </summary>
        private void btnSavePDFClientURL_Click(object sender, EventArgs e)
        {
            string strProduct = "";
            try
            {
                object[] assemblyArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (assemblyArray.Length != 0)
                {
                    AssemblyProductAttribute productInfo = (AssemblyProductAttribute)assemblyArray[0];
                    if (productInfo.Product != "")
                    {
                        strProduct = productInfo.Product;
                    }
                }
            }
            catch
            {
            }
            try
            {
                XtraSaveFileDialog xfd = new XtraSaveFileDialog();
                xfd.CheckFileExists = false;
                xfd.CheckPathExists = true;
                xfd.DefaultExt = "pdf";
                xfd.FileName = "ClientDownloadURL.pdf";
                xfd.Filter = "PDF Files (*.pdf)|*.pdf";
                xfd.OverwritePrompt = true;
                xfd.DefaultViewMode = ViewMode.List;
                if (xfd.ShowDialog() == DialogResult.OK)
                {
                    rptClientDownloadURLBarcode lrptLabel = new rptClientDownloadURLBarcode();
                    lrptLabel.Parameters["ClientDownloadURL"].Value = cbClientDownloadURL.Text;
                    lrptLabel.Parameters["ProductName"].Value = strProduct;
                    string strFileName = xfd.FileName;
                    lrptLabel.ExportToPdf(strFileName);

                    try
                    {
                        Process.Start(strFileName);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ucOmniConfig omniConfig = ((DocumentContainer)this.Parent).Manager.ContainerControl as ucOmniConfig;
                if (omniConfig != null)
                {
                    omniConfig.ShowFlyoutMessageBox("Error", "Error: " + ex.Message, MessageBoxButtons.OK);
                }
            }
        }

        private void btnShowClientURLBarcode_Click(object sender, EventArgs e)
        {
            ucOmniConfig omniConfig = ((DocumentContainer)this.Parent).Manager.ContainerControl as ucOmniConfig;
            if (omniConfig != null)
            {
                omniConfig.ShowBarcodeFlyout(cbClientDownloadURL.Text, "Client Download URL", Symbology.QRCode);
            }
        }
        #endregion


        #region Navigation overrides
        /// <summary>
        /// Reloads both URLs on each entry into the view; text already present is kept and only the
        /// lists are rebuilt.
        /// </summary>
        public override void OnNavigateTo()
        {
            LoadURLs();
        }
        /// <summary>
        /// Nothing needs saving on leave, because each edit is saved as it happens.
        /// </summary>
        public override void OnNavigateFrom()
        {
        }
        #endregion

    }
}
