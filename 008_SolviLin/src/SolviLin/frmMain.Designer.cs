namespace SolviLin
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement17 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement18 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement19 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement20 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement21 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement22 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement23 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement24 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement25 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement26 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement27 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement28 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement29 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement30 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement31 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement32 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement33 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.windowsUIViewMain = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView(this.components);
            this.mainTileContainer = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer(this.components);
            this.tileProgramDesigner = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucProgramDesignerLicensingTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucProgramDesignerLicensingDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucClientInstallTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucClientInstallDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucClientConfigTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucClientConfigDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.tilePCClient = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.tileOmniServer = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniConfigTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniConfigDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucOmniLogViewerTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniLogViewerDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucOmniServerStatusTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniServerStatusDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucOmniDeploymentOverrideTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniDeploymentOverrideDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucOmniLicensingTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucOmniLicensingDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ucHelpDocumentationTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucHelpDocumentationDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.tileHelpKB = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.tileHelpSamples = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.tileHelpVideos = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucSettingsTile = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile(this.components);
            this.ucSettingsDocument = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.flyoutMessageBox = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout(this.components);
            this.tileContainer = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTileContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileProgramDesigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucProgramDesignerLicensingTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucProgramDesignerLicensingDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientInstallTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientInstallDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientConfigTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientConfigDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tilePCClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileOmniServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLogViewerTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLogViewerDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniServerStatusTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniServerStatusDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniDeploymentOverrideTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniDeploymentOverrideDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLicensingTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLicensingDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucHelpDocumentationTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucHelpDocumentationDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpVideos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSettingsTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSettingsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutMessageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // documentManager1
            // 
            this.documentManager1.ContainerControl = this;
            this.documentManager1.ShowThumbnailsInTaskBar = DevExpress.Utils.DefaultBoolean.False;
            this.documentManager1.View = this.windowsUIViewMain;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.windowsUIViewMain});
            // 
            // windowsUIViewMain
            // 
            this.windowsUIViewMain.AllowResetLayout = DevExpress.Utils.DefaultBoolean.True;
            this.windowsUIViewMain.ContentContainers.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.IContentContainer[] {
            this.mainTileContainer,
            this.flyoutMessageBox});
            this.windowsUIViewMain.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.ucProgramDesignerLicensingDocument,
            this.ucOmniConfigDocument,
            this.ucOmniServerStatusDocument,
            this.ucOmniLogViewerDocument,
            this.ucClientConfigDocument,
            this.ucSettingsDocument,
            this.ucClientInstallDocument,
            this.ucHelpDocumentationDocument,
            this.ucOmniDeploymentOverrideDocument,
            this.ucOmniLicensingDocument});
            this.windowsUIViewMain.Tiles.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.BaseTile[] {
            this.ucProgramDesignerLicensingTile,
            this.ucOmniConfigTile,
            this.ucOmniServerStatusTile,
            this.ucOmniLogViewerTile,
            this.tileProgramDesigner,
            this.tileOmniServer,
            this.ucClientConfigTile,
            this.tileHelpSamples,
            this.ucSettingsTile,
            this.ucClientInstallTile,
            this.ucHelpDocumentationTile,
            this.tilePCClient,
            this.ucOmniDeploymentOverrideTile,
            this.ucOmniLicensingTile,
            this.tileHelpKB,
            this.tileHelpVideos});
            this.windowsUIViewMain.UseSplashScreen = DevExpress.Utils.DefaultBoolean.False;
            this.windowsUIViewMain.NavigatedTo += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.NavigationEventHandler(this.windowsUIViewMain_NavigatedTo);
            this.windowsUIViewMain.NavigatedFrom += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.NavigationEventHandler(this.windowsUIViewMain_NavigatedFrom);
            this.windowsUIViewMain.QueryControl += new DevExpress.XtraBars.Docking2010.Views.QueryControlEventHandler(this.windowsUIViewMain_QueryControl);
            // 
            // mainTileContainer
            // 
            this.mainTileContainer.Caption = "PriroVo Indago System Console";
            this.mainTileContainer.Items.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.BaseTile[] {
            this.tileProgramDesigner,
            this.ucProgramDesignerLicensingTile,
            this.ucClientInstallTile,
            this.ucClientConfigTile,
            this.tilePCClient,
            this.tileOmniServer,
            this.ucOmniConfigTile,
            this.ucOmniLogViewerTile,
            this.ucOmniServerStatusTile,
            this.ucOmniDeploymentOverrideTile,
            this.ucOmniLicensingTile,
            this.ucHelpDocumentationTile,
            this.tileHelpKB,
            this.tileHelpSamples,
            this.tileHelpVideos,
            this.ucSettingsTile});
            this.mainTileContainer.Name = "mainTileContainer";
            this.mainTileContainer.Properties.ItemSize = 96;
            this.mainTileContainer.Properties.ShowGroupText = DevExpress.Utils.DefaultBoolean.True;
            this.mainTileContainer.Subtitle = "";
            // 
            // tileProgramDesigner
            // 
            this.tileProgramDesigner.Appearances.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileProgramDesigner.Appearances.Normal.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.tileProgramDesigner.Appearances.Normal.Options.UseBackColor = true;
            this.tileProgramDesigner.Appearances.Normal.Options.UseBorderColor = true;
            tileItemElement2.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Left;
            tileItemElement2.ImageToTextIndent = 0;
            tileItemElement2.Text = "PriroVo Indago Program Designer";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement3.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement2.Image")));
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement3.ImageLocation = new System.Drawing.Point(0, 5);
            tileItemElement3.Text = "";
            this.tileProgramDesigner.Elements.Add(tileItemElement2);
            this.tileProgramDesigner.Elements.Add(tileItemElement3);
            this.tileProgramDesigner.Group = "Program Designer";
            this.tileProgramDesigner.Name = "tileProgramDesigner";
            this.tileProgramDesigner.Properties.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileProgramDesigner.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tileProgramDesigner_Click);
            // 
            // ucProgramDesignerLicensingTile
            // 
            this.ucProgramDesignerLicensingTile.Appearances.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.ucProgramDesignerLicensingTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.ucProgramDesignerLicensingTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucProgramDesignerLicensingTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucProgramDesignerLicensingTile.Document = this.ucProgramDesignerLicensingDocument;
            tileItemElement4.ImageToTextIndent = 0;
            tileItemElement4.Text = "Designer Licensing";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement5.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement4.Image")));
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement5.Text = "";
            this.ucProgramDesignerLicensingTile.Elements.Add(tileItemElement4);
            this.ucProgramDesignerLicensingTile.Elements.Add(tileItemElement5);
            this.ucProgramDesignerLicensingTile.Group = "Program Designer";
            this.mainTileContainer.SetID(this.ucProgramDesignerLicensingTile, 1);
            this.ucProgramDesignerLicensingTile.Name = "ucProgramDesignerLicensingTile";
            this.ucProgramDesignerLicensingTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.ucProgramDesignerLicensingTile.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.ucProgramDesignerLicensingTile_Click);
            // 
            // ucProgramDesignerLicensingDocument
            // 
            this.ucProgramDesignerLicensingDocument.Caption = "Program Designer Licensing";
            this.ucProgramDesignerLicensingDocument.ControlName = "ucProgramDesignerLicensing";
            this.ucProgramDesignerLicensingDocument.ControlTypeName = "SolviLin.ucProgramDesignerLicensing";
            // 
            // ucClientInstallTile
            // 
            this.ucClientInstallTile.Appearances.Normal.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ucClientInstallTile.Appearances.Normal.BorderColor = System.Drawing.Color.Goldenrod;
            this.ucClientInstallTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucClientInstallTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucClientInstallTile.Document = this.ucClientInstallDocument;
            tileItemElement6.ImageToTextIndent = 0;
            tileItemElement6.Text = "Install Client";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement7.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement6.Image")));
            tileItemElement7.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement7.Text = "";
            this.ucClientInstallTile.Elements.Add(tileItemElement6);
            this.ucClientInstallTile.Elements.Add(tileItemElement7);
            this.ucClientInstallTile.Group = "Clients";
            this.mainTileContainer.SetID(this.ucClientInstallTile, 2);
            this.ucClientInstallTile.Name = "ucClientInstallTile";
            this.ucClientInstallTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            // 
            // ucClientInstallDocument
            // 
            this.ucClientInstallDocument.Caption = "Install Client";
            this.ucClientInstallDocument.ControlName = "ucClientInstall";
            this.ucClientInstallDocument.ControlTypeName = "SolviLin.ucClientInstall";
            // 
            // ucClientConfigTile
            // 
            this.ucClientConfigTile.Appearances.Normal.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ucClientConfigTile.Appearances.Normal.BorderColor = System.Drawing.Color.Goldenrod;
            this.ucClientConfigTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucClientConfigTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucClientConfigTile.Document = this.ucClientConfigDocument;
            tileItemElement8.Text = "Configure";
            tileItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement9.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement8.Image")));
            tileItemElement9.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement9.Text = "";
            this.ucClientConfigTile.Elements.Add(tileItemElement8);
            this.ucClientConfigTile.Elements.Add(tileItemElement9);
            this.ucClientConfigTile.Group = "Clients";
            this.mainTileContainer.SetID(this.ucClientConfigTile, 3);
            this.ucClientConfigTile.Name = "ucClientConfigTile";
            this.ucClientConfigTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.ucClientConfigTile.Visible = false;
            // 
            // ucClientConfigDocument
            // 
            this.ucClientConfigDocument.Caption = "Client Configuration";
            this.ucClientConfigDocument.ControlName = "ucClientConfig";
            this.ucClientConfigDocument.ControlTypeName = "SolviLin.ucClientConfig";
            // 
            // tilePCClient
            // 
            this.tilePCClient.Appearances.Normal.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.tilePCClient.Appearances.Normal.BorderColor = System.Drawing.Color.Goldenrod;
            this.tilePCClient.Appearances.Normal.Options.UseBackColor = true;
            this.tilePCClient.Appearances.Normal.Options.UseBorderColor = true;
            tileItemElement10.Text = "PC Client";
            tileItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement11.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement10.Image")));
            tileItemElement11.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement11.ImageToTextIndent = 0;
            tileItemElement11.Text = "";
            this.tilePCClient.Elements.Add(tileItemElement10);
            this.tilePCClient.Elements.Add(tileItemElement11);
            this.tilePCClient.Group = "Clients";
            this.mainTileContainer.SetID(this.tilePCClient, 4);
            this.tilePCClient.Name = "tilePCClient";
            this.tilePCClient.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tilePCClient.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tilePCClient_Click);
            // 
            // tileOmniServer
            // 
            this.tileOmniServer.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.tileOmniServer.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.tileOmniServer.Appearances.Normal.Options.UseBackColor = true;
            this.tileOmniServer.Appearances.Normal.Options.UseBorderColor = true;
            tileItemElement12.Text = "OMNI Server";
            tileItemElement12.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement13.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement12.Image")));
            tileItemElement13.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement13.Text = "";
            this.tileOmniServer.Elements.Add(tileItemElement12);
            this.tileOmniServer.Elements.Add(tileItemElement13);
            this.tileOmniServer.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.tileOmniServer, 5);
            this.tileOmniServer.Name = "tileOmniServer";
            this.tileOmniServer.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tileOmniServer_Click);
            // 
            // ucOmniConfigTile
            // 
            this.ucOmniConfigTile.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.ucOmniConfigTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.ucOmniConfigTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucOmniConfigTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucOmniConfigTile.Document = this.ucOmniConfigDocument;
            tileItemElement14.Text = "OMNI Server Configuration";
            tileItemElement14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement15.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement14.Image")));
            tileItemElement15.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement15.Text = "";
            this.ucOmniConfigTile.Elements.Add(tileItemElement14);
            this.ucOmniConfigTile.Elements.Add(tileItemElement15);
            this.ucOmniConfigTile.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.ucOmniConfigTile, 6);
            this.ucOmniConfigTile.Name = "ucOmniConfigTile";
            this.ucOmniConfigTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.ucOmniConfigTile.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.ucOmniConfigTile_Click);
            // 
            // ucOmniConfigDocument
            // 
            this.ucOmniConfigDocument.Caption = "OMNI Server Configuration";
            this.ucOmniConfigDocument.ControlName = "ucOmniConfig";
            this.ucOmniConfigDocument.ControlTypeName = "SolviLin.ucOmniConfig";
            // 
            // ucOmniLogViewerTile
            // 
            this.ucOmniLogViewerTile.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.ucOmniLogViewerTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.ucOmniLogViewerTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucOmniLogViewerTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucOmniLogViewerTile.Document = this.ucOmniLogViewerDocument;
            tileItemElement16.Text = "Log Viewer";
            tileItemElement16.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement17.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement16.Image")));
            tileItemElement17.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement17.Text = "";
            this.ucOmniLogViewerTile.Elements.Add(tileItemElement16);
            this.ucOmniLogViewerTile.Elements.Add(tileItemElement17);
            this.ucOmniLogViewerTile.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.ucOmniLogViewerTile, 7);
            this.ucOmniLogViewerTile.Name = "ucOmniLogViewerTile";
            this.ucOmniLogViewerTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            // 
            // ucOmniLogViewerDocument
            // 
            this.ucOmniLogViewerDocument.Caption = "OMNI Log Viewer";
            this.ucOmniLogViewerDocument.ControlName = "ucOmniLogViewer";
            this.ucOmniLogViewerDocument.ControlTypeName = "SolviLin.ucOmniLogViewer";
            // 
            // ucOmniServerStatusTile
            // 
            this.ucOmniServerStatusTile.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.ucOmniServerStatusTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.ucOmniServerStatusTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucOmniServerStatusTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucOmniServerStatusTile.Document = this.ucOmniServerStatusDocument;
            tileItemElement18.Text = "Server Status";
            tileItemElement18.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement19.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement18.Image")));
            tileItemElement19.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement19.Text = "";
            this.ucOmniServerStatusTile.Elements.Add(tileItemElement18);
            this.ucOmniServerStatusTile.Elements.Add(tileItemElement19);
            this.ucOmniServerStatusTile.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.ucOmniServerStatusTile, 8);
            this.ucOmniServerStatusTile.Name = "ucOmniServerStatusTile";
            this.ucOmniServerStatusTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            // 
            // ucOmniServerStatusDocument
            // 
            this.ucOmniServerStatusDocument.Caption = "OMNI Server Status";
            this.ucOmniServerStatusDocument.ControlName = "ucOmniServerStatus";
            this.ucOmniServerStatusDocument.ControlTypeName = "SolviLin.ucOmniServerStatus";
            // 
            // ucOmniDeploymentOverrideTile
            // 
            this.ucOmniDeploymentOverrideTile.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.ucOmniDeploymentOverrideTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.ucOmniDeploymentOverrideTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucOmniDeploymentOverrideTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucOmniDeploymentOverrideTile.Document = this.ucOmniDeploymentOverrideDocument;
            tileItemElement20.Text = "Deployment Override";
            tileItemElement20.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement21.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement20.Image")));
            tileItemElement21.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement21.Text = "";
            this.ucOmniDeploymentOverrideTile.Elements.Add(tileItemElement20);
            this.ucOmniDeploymentOverrideTile.Elements.Add(tileItemElement21);
            this.ucOmniDeploymentOverrideTile.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.ucOmniDeploymentOverrideTile, 9);
            this.ucOmniDeploymentOverrideTile.Name = "ucOmniDeploymentOverrideTile";
            this.ucOmniDeploymentOverrideTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            // 
            // ucOmniDeploymentOverrideDocument
            // 
            this.ucOmniDeploymentOverrideDocument.Caption = "Deployment Override";
            this.ucOmniDeploymentOverrideDocument.ControlName = "ucOmniDeploymentOverride";
            this.ucOmniDeploymentOverrideDocument.ControlTypeName = "SolviLin.ucOmniDeploymentOverride";
            // 
            // ucOmniLicensingTile
            // 
            this.ucOmniLicensingTile.Appearances.Normal.BackColor = System.Drawing.Color.IndianRed;
            this.ucOmniLicensingTile.Appearances.Normal.BorderColor = System.Drawing.Color.LightCoral;
            this.ucOmniLicensingTile.Appearances.Normal.Options.UseBackColor = true;
            this.ucOmniLicensingTile.Appearances.Normal.Options.UseBorderColor = true;
            this.ucOmniLicensingTile.Document = this.ucOmniLicensingDocument;
            tileItemElement22.Text = "OMNI Server Licensing";
            tileItemElement22.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement23.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement22.Image")));
            tileItemElement23.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement23.Text = "";
            this.ucOmniLicensingTile.Elements.Add(tileItemElement22);
            this.ucOmniLicensingTile.Elements.Add(tileItemElement23);
            this.ucOmniLicensingTile.Group = "OMNI Server";
            this.mainTileContainer.SetID(this.ucOmniLicensingTile, 10);
            this.ucOmniLicensingTile.Name = "ucOmniLicensingTile";
            this.ucOmniLicensingTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.ucOmniLicensingTile.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.ucOmniLicensingTile_Click);
            // 
            // ucOmniLicensingDocument
            // 
            this.ucOmniLicensingDocument.Caption = "OMNI Server Licensing";
            this.ucOmniLicensingDocument.ControlName = "ucOmniLicensing";
            this.ucOmniLicensingDocument.ControlTypeName = "SolviLin.ucOmniLicensing";
            // 
            // ucHelpDocumentationTile
            // 
            this.ucHelpDocumentationTile.Document = this.ucHelpDocumentationDocument;
            tileItemElement24.Text = "User Guide";
            tileItemElement24.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement25.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement24.Image")));
            tileItemElement25.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement25.Text = "";
            this.ucHelpDocumentationTile.Elements.Add(tileItemElement24);
            this.ucHelpDocumentationTile.Elements.Add(tileItemElement25);
            this.ucHelpDocumentationTile.Group = "Help";
            this.mainTileContainer.SetID(this.ucHelpDocumentationTile, 11);
            this.ucHelpDocumentationTile.Name = "ucHelpDocumentationTile";
            this.ucHelpDocumentationTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            // 
            // ucHelpDocumentationDocument
            // 
            this.ucHelpDocumentationDocument.Caption = "Documentation";
            this.ucHelpDocumentationDocument.ControlName = "ucHelpDocumentation";
            this.ucHelpDocumentationDocument.ControlTypeName = "SolviLin.ucHelpDocumentation";
            // 
            // tileHelpKB
            // 
            tileItemElement26.Text = "Knowledge Base";
            tileItemElement26.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement27.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement26.Image")));
            tileItemElement27.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement27.Text = "";
            this.tileHelpKB.Elements.Add(tileItemElement26);
            this.tileHelpKB.Elements.Add(tileItemElement27);
            this.tileHelpKB.Group = "Help";
            this.mainTileContainer.SetID(this.tileHelpKB, 15);
            this.tileHelpKB.Name = "tileHelpKB";
            this.tileHelpKB.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileHelpKB.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tileHelpKB_Click);
            // 
            // tileHelpSamples
            // 
            tileItemElement28.Text = "Samples";
            tileItemElement28.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement29.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement28.Image")));
            tileItemElement29.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement29.Text = "";
            this.tileHelpSamples.Elements.Add(tileItemElement28);
            this.tileHelpSamples.Elements.Add(tileItemElement29);
            this.tileHelpSamples.Group = "Help";
            this.mainTileContainer.SetID(this.tileHelpSamples, 12);
            this.tileHelpSamples.Name = "tileHelpSamples";
            this.tileHelpSamples.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileHelpSamples.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tileHelpSamples_Click);
            // 
            // tileHelpVideos
            // 
            tileItemElement30.Text = "Videos";
            tileItemElement30.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement31.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement30.Image")));
            tileItemElement31.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement31.Text = "";
            this.tileHelpVideos.Elements.Add(tileItemElement30);
            this.tileHelpVideos.Elements.Add(tileItemElement31);
            this.tileHelpVideos.Group = "Help";
            this.mainTileContainer.SetID(this.tileHelpVideos, 13);
            this.tileHelpVideos.Name = "tileHelpVideos";
            this.tileHelpVideos.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileHelpVideos.Click += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileClickEventHandler(this.tileHelpVideos_Click);
            // 
            // ucSettingsTile
            // 
            this.ucSettingsTile.Document = this.ucSettingsDocument;
            tileItemElement32.Text = "Settings";
            tileItemElement32.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement33.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement32.Image")));
            tileItemElement33.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement33.Text = "";
            this.ucSettingsTile.Elements.Add(tileItemElement32);
            this.ucSettingsTile.Elements.Add(tileItemElement33);
            this.ucSettingsTile.Group = "Help";
            this.mainTileContainer.SetID(this.ucSettingsTile, 14);
            this.ucSettingsTile.Name = "ucSettingsTile";
            this.ucSettingsTile.Properties.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            // 
            // ucSettingsDocument
            // 
            this.ucSettingsDocument.Caption = "Settings";
            this.ucSettingsDocument.ControlName = "ucSettings";
            this.ucSettingsDocument.ControlTypeName = "SolviLin.ucSettings";
            // 
            // flyoutMessageBox
            // 
            this.flyoutMessageBox.Name = "flyoutMessageBox";
            // 
            // tileContainer
            // 
            this.tileContainer.Name = "tileContainer1";
            this.tileContainer.Properties.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.tileContainer.Properties.ShowGroupText = DevExpress.Utils.DefaultBoolean.True;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 634);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "PriroVo Indago";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.Move += new System.EventHandler(this.frmMain_Move);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTileContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileProgramDesigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucProgramDesignerLicensingTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucProgramDesignerLicensingDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientInstallTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientInstallDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientConfigTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucClientConfigDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tilePCClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileOmniServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniConfigDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLogViewerTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLogViewerDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniServerStatusTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniServerStatusDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniDeploymentOverrideTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniDeploymentOverrideDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLicensingTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOmniLicensingDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucHelpDocumentationTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucHelpDocumentationDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileHelpVideos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSettingsTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSettingsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutMessageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileContainer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView windowsUIViewMain;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer mainTileContainer;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer tileContainer;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucProgramDesignerLicensingTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucProgramDesignerLicensingDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniConfigTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniConfigDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniServerStatusTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniServerStatusDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniLogViewerTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniLogViewerDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tileProgramDesigner;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tileOmniServer;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucClientInstallTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucClientInstallDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucClientConfigTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucClientConfigDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tilePCClient;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucHelpDocumentationTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucHelpDocumentationDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tileHelpSamples;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucSettingsTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucSettingsDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniDeploymentOverrideTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniDeploymentOverrideDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile ucOmniLicensingTile;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ucOmniLicensingDocument;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout flyoutMessageBox;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tileHelpKB;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Tile tileHelpVideos;
    }
}
