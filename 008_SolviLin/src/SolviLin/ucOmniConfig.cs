/*
 * Holds a nested tile view with one document, the server URL settings, and relays the console's
 * navigation calls into it. That document's control is created on demand in QueryControl, and
 * NavigatedTo passes OnNavigateTo to it whenever the view shows it. The two public methods share a
 * single flyout. The message box clears its document while the barcode flyout sets one, so each
 * call fully resets the flyout before showing it.
 */
using System.Windows.Forms;
using DevExpress.BarCodes;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace SolviLin
{
    /// <summary>
    /// Console page "OMNI Server Configuration": its own tile view holding the server URL settings
    /// (ucOmniConfigURLs), which reach this page through their document container for messages and barcodes.
    /// </summary>
    public class ucOmniConfig : WindowsUINavigateControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView windowsUIViewConfig;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer tileContainerConfig;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniConfigURLsTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniConfigURLsDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout flyoutMessageBox;

        public ucOmniConfig()
        {
            InitializeComponent();
        }

        public override void OnNavigateTo()
        {
            // Activating the tile goes straight to the URL settings document each time the page is
            // shown, skipping the one-tile container.
            windowsUIViewConfig.ActivateTile(ucOmniConfigURLsTile);
        }

        public override void OnNavigateFrom()
        {
            // The document's control exists only after QueryControl has run; until then the cast
            // yields null and nothing is forwarded.
            WindowsUINavigateControl ctrl = ucOmniConfigURLsDocument.Control as WindowsUINavigateControl;
            if (ctrl != null)
                ctrl.OnNavigateFrom();
        }

        /// <summary>
        /// The view raises this when it first needs the document's control, so the settings control
        /// is built only once the page is opened.
        /// </summary>
        private void windowsUIViewConfig_QueryControl(object sender, DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs e)
        {
            if (e.Document == ucOmniConfigURLsDocument)
                e.Control = new ucOmniConfigURLs();
        }

        /// <summary>
        /// Document is null when the view navigates to a container, such as the tile container,
        /// rather than to a document.
        /// </summary>
        private void windowsUIViewConfig_NavigatedTo(object sender, NavigationEventArgs e)
        {
            if (e.Document != null)
            {
                WindowsUINavigateControl ctrl = e.Document.Control as WindowsUINavigateControl;
                if (ctrl != null)
                    ctrl.OnNavigateTo();
            }
        }

        /// <summary>
        /// As frmMain.ShowFlyoutMessageBox: only OK, OKCancel and YesNo add buttons.
        /// </summary>
        public DialogResult ShowFlyoutMessageBox(string strCaption, string strMessage, MessageBoxButtons buttons)
        {
            FlyoutAction flyoutAction = new FlyoutAction()
            {
                Caption = strCaption,
                Description = strMessage
            };

            // Any other value, for example YesNoCancel, adds no commands, so the flyout shows the
            // text with no buttons.
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    flyoutAction.Commands.Add(FlyoutCommand.OK);
                    break;
                case MessageBoxButtons.OKCancel:
                    flyoutAction.Commands.Add(FlyoutCommand.OK);
                    flyoutAction.Commands.Add(FlyoutCommand.Cancel);
                    break;
                case MessageBoxButtons.YesNo:
                    flyoutAction.Commands.Add(FlyoutCommand.Yes);
                    flyoutAction.Commands.Add(FlyoutCommand.No);
                    break;
            }

            flyoutMessageBox.Action = flyoutAction;
            // Clearing the document makes the shared flyout show only the caption and message,
            // dropping any barcode control left by ShowBarcodeFlyout.
            flyoutMessageBox.Document = null;

            // The result is the DialogResult of the command the user picks, for example
            // DialogResult.Yes for FlyoutCommand.Yes.
            return windowsUIViewConfig.ShowFlyoutDialog(flyoutMessageBox);
        }

        /// <summary>
        /// Shows the data as a barcode of the symbology in a flyout, to be scanned from the screen.
        /// </summary>
        public void ShowBarcodeFlyout(string strBarcodeData, string strCaption, Symbology symbBarcode)
        {
            ucOmniConfigURLsBarcode ucBarcode = new ucOmniConfigURLsBarcode();
            // The barcode is rendered into the control before the flyout opens, so the dialog
            // shows it at once.
            ucBarcode.GenerateBarcode(strBarcodeData, symbBarcode);

            FlyoutAction flyoutAction = new FlyoutAction() { Caption = strCaption };
            flyoutAction.Commands.Add(FlyoutCommand.OK);
            flyoutMessageBox.Action = flyoutAction;
            // Setting the document puts the barcode control in the flyout's body, which the
            // message box later clears.
            flyoutMessageBox.Document = new Document() { Caption = strCaption, Control = ucBarcode };

            // With only an OK command, the dialog result carries no choice, so it is dropped.
            windowsUIViewConfig.ShowFlyoutDialog(flyoutMessageBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.windowsUIViewConfig = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView(this.components);
            this.tileContainerConfig = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer(this.components);
            this.ucOmniConfigURLsTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniConfigURLsDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.flyoutMessageBox = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIViewConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigURLsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutMessageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // documentManager
            // 
            this.documentManager.ContainerControl = this;
            this.documentManager.View = this.windowsUIViewConfig;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.windowsUIViewConfig});
            // 
            // windowsUIViewConfig
            // 
            this.windowsUIViewConfig.ContentContainers.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.IContentContainer[] {
            this.tileContainerConfig,
            this.flyoutMessageBox});
            this.windowsUIViewConfig.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.ucOmniConfigURLsDocument});
            this.windowsUIViewConfig.Tiles.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.BaseTile[] {
            this.ucOmniConfigURLsTile});
            this.windowsUIViewConfig.NavigatedTo += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.NavigationEventHandler(this.windowsUIViewConfig_NavigatedTo);
            this.windowsUIViewConfig.QueryControl += new DevExpress.XtraBars.Docking2010.Views.QueryControlEventHandler(this.windowsUIViewConfig_QueryControl);
            // 
            // tileContainerConfig
            // 
            this.tileContainerConfig.Caption = "OMNI Server Configuration";
            this.tileContainerConfig.Items.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.BaseTile[] {
            this.ucOmniConfigURLsTile});
            this.tileContainerConfig.Name = "tileContainerConfig";
            // 
            // ucOmniConfigURLsTile
            // 
            this.ucOmniConfigURLsTile.Document = this.ucOmniConfigURLsDocument;
            tileItemElement1.Text = "Server URLs";
            this.ucOmniConfigURLsTile.Elements.Add(tileItemElement1);
            this.ucOmniConfigURLsTile.Name = "ucOmniConfigURLsTile";
            // 
            // ucOmniConfigURLsDocument
            // 
            this.ucOmniConfigURLsDocument.Caption = "Server URLs";
            this.ucOmniConfigURLsDocument.ControlName = "ucOmniConfigURLs";
            this.ucOmniConfigURLsDocument.ControlTypeName = "SolviLin.ucOmniConfigURLs";
            // 
            // flyoutMessageBox
            // 
            this.flyoutMessageBox.Name = "flyoutMessageBox";
            // 
            // ucOmniConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucOmniConfig";
            this.Size = new System.Drawing.Size(720, 480);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIViewConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigURLsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutMessageBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
