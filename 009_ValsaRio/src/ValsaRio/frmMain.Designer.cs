using DevExpress.XtraEditors;
using System.Drawing;
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Dialogs.Core.Localization;
using ValsaRio.ucFlowchart;
using ValsaRio.ucScriptTree;
using ValsaRio.ucFunctionReference;
using ValsaRio.ucDebugAutomatic;
using ValsaRio.ucDebugOutput;
using ValsaRio.ucDebugWatch;
using ValsaRio.ucDebugImmediate;
using ValsaRio.ucDebugData;
using ValsaRio.ucDebugTable;
using ValsaRio.ucDebugList;
using ValsaRio.ucDebugCollected;
using ValsaRio.ucFind;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Customization;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraTreeList;


namespace ValsaRio {


    partial class frmMain {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            ribbonMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            backstageControl = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(components);
            backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            recentTabItem1 = new DevExpress.XtraBars.Ribbon.RecentTabItem();
            recentStackPanelFiles = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            recentTabItem2 = new DevExpress.XtraBars.Ribbon.RecentTabItem();
            recentStackPanelFolders = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            backstageTabRecent = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageCmdOpen = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageCmdSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageCmdSaveAs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageCmdExit = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            barbtnClipboardPaste = new DevExpress.XtraBars.BarButtonItem();
            barbtnClipboardCut = new DevExpress.XtraBars.BarButtonItem();
            barbtnClipboardCopy = new DevExpress.XtraBars.BarButtonItem();
            bargalleryItemSkin = new DevExpress.XtraBars.RibbonGalleryBarItem();
            barbtnOpen = new DevExpress.XtraBars.BarButtonItem();
            barbtnNew = new DevExpress.XtraBars.BarButtonItem();
            barbtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            barbtnExit = new DevExpress.XtraBars.BarButtonItem();
            barbtnSave = new DevExpress.XtraBars.BarButtonItem();
            barbtnFind = new DevExpress.XtraBars.BarButtonItem();
            barbtnProgramSettings = new DevExpress.XtraBars.BarButtonItem();
            barbtnProgramEvents = new DevExpress.XtraBars.BarButtonItem();
            barbtnHotKeys = new DevExpress.XtraBars.BarButtonItem();
            barbtnGPS = new DevExpress.XtraBars.BarButtonItem();
            barbtnRemoteScripts = new DevExpress.XtraBars.BarButtonItem();
            barcustomDeviceType = new DevExpress.XtraBars.BarEditItem();
            repositoryDeviceType = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            barbtnPromptRename = new DevExpress.XtraBars.BarButtonItem();
            barbtnPromptInsertBefore = new DevExpress.XtraBars.BarButtonItem();
            barbtnPromptInsertAfter = new DevExpress.XtraBars.BarButtonItem();
            barbtnPromptMoveUp = new DevExpress.XtraBars.BarButtonItem();
            barbtnPromptMoveDown = new DevExpress.XtraBars.BarButtonItem();
            barbtnPromptRemove = new DevExpress.XtraBars.BarButtonItem();
            barbtnDeviceSimulate = new DevExpress.XtraBars.BarButtonItem();
            barbtnGlobalScripts = new DevExpress.XtraBars.BarButtonItem();
            barbtnValidationFiles = new DevExpress.XtraBars.BarButtonItem();
            barbtnSupportFiles = new DevExpress.XtraBars.BarButtonItem();
            barstaticDevice = new DevExpress.XtraBars.BarStaticItem();
            barStatus = new DevExpress.XtraBars.BarStaticItem();
            barStatusElementSize = new DevExpress.XtraBars.BarStaticItem();
            barStatusElementPos = new DevExpress.XtraBars.BarStaticItem();
            barStatusGroupSize = new DevExpress.XtraBars.BarButtonGroup();
            barGroupPosition = new DevExpress.XtraBars.BarButtonGroup();
            barbtnCenterHorz = new DevExpress.XtraBars.BarButtonItem();
            barbtnCenterVert = new DevExpress.XtraBars.BarButtonItem();
            barbtnFlowPosition = new DevExpress.XtraBars.BarButtonItem();
            barBtnAlignLeft = new DevExpress.XtraBars.BarButtonItem();
            barBtnAlignRight = new DevExpress.XtraBars.BarButtonItem();
            barbtnAlignTop = new DevExpress.XtraBars.BarButtonItem();
            barbtnAlignBottom = new DevExpress.XtraBars.BarButtonItem();
            barbtnAlignHorzCenter = new DevExpress.XtraBars.BarButtonItem();
            barbtnAlignVertCenter = new DevExpress.XtraBars.BarButtonItem();
            barbtnAlignCenter = new DevExpress.XtraBars.BarButtonItem();
            barbtnSameHeight = new DevExpress.XtraBars.BarButtonItem();
            barbtnSameWidth = new DevExpress.XtraBars.BarButtonItem();
            barbtnSameBoth = new DevExpress.XtraBars.BarButtonItem();
            barbtnSpaceEvenlyDown = new DevExpress.XtraBars.BarButtonItem();
            barbtnSpaceEvenlyAcross = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemSendToBugzScout = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemShowErrorPopups = new DevExpress.XtraBars.BarCheckItem();
            barbtnFlowLayout = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barbtnMultiFlowPrompts = new DevExpress.XtraBars.BarButtonItem();
            barbtnMultiFlowLayouts = new DevExpress.XtraBars.BarButtonItem();
            barbtnUndo = new DevExpress.XtraBars.BarButtonItem();
            barbtnRedo = new DevExpress.XtraBars.BarButtonItem();
            barbtnFlowchart = new DevExpress.XtraBars.BarButtonItem();
            barbtnScriptTree = new DevExpress.XtraBars.BarButtonItem();
            barbtnScriptReference = new DevExpress.XtraBars.BarButtonItem();
            barbtnConfigureReceive = new DevExpress.XtraBars.BarButtonItem();
            barbtnPrintFiles = new DevExpress.XtraBars.BarButtonItem();
            barbtnBuildForDeploy = new DevExpress.XtraBars.BarButtonItem();
            barbtnReports = new DevExpress.XtraBars.BarButtonItem();
            barbtnCollectDBFields = new DevExpress.XtraBars.BarButtonItem();
            barbtnRun = new DevExpress.XtraBars.BarButtonItem();
            barbtnStep = new DevExpress.XtraBars.BarButtonItem();
            barbtnBreak = new DevExpress.XtraBars.BarButtonItem();
            barbtnStop = new DevExpress.XtraBars.BarButtonItem();
            barbtnClearAllBreakpoints = new DevExpress.XtraBars.BarButtonItem();
            barbtnCurrentLine = new DevExpress.XtraBars.BarButtonItem();
            barbtnStringTable = new DevExpress.XtraBars.BarButtonItem();
            barStaticLanguage = new DevExpress.XtraBars.BarStaticItem();
            barcustomLanguage = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBoxLanguage = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barbtnResetSettings = new DevExpress.XtraBars.BarButtonItem();
            barStaticEmpty = new DevExpress.XtraBars.BarStaticItem();
            barbtnComparePrograms = new DevExpress.XtraBars.BarButtonItem();
            bbiColorScheme = new DevExpress.XtraBars.BarButtonItem();
            bbiBezierSwatch = new DevExpress.XtraBars.BarButtonItem();
            barUpdate = new DevExpress.XtraBars.BarButtonItem();
            barRevert = new DevExpress.XtraBars.BarButtonItem();
            barConfigIni = new DevExpress.XtraBars.BarButtonItem();
            ribbonPanelHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageMainClipboard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpFind = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageMainDevice = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupDebug = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpProgramSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpGlobalScripts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpPrompts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpObject = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPgGrpObjects = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPanelView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupSkins = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageUtilities = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPgGrpPackage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupConfig = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupErrorReporting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupRevert = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            dockManager = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            dockPanelToolbox = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            navBarToolbox = new DevExpress.XtraNavBar.NavBarControl();
            navBarStatic = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemLabel = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemImage = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemTextlist = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemShape = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemTimer = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemStatus = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemKeypad = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemMedia = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemSubprompt = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemTask = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemPopup = new DevExpress.XtraNavBar.NavBarItem();
            navBarInput = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemTextbox = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemButton = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemRadioButton = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemCheckbox = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemCombobox = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemListbox = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemMultilist = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemGrid = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemListview = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemGridview = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemDigitalInk = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemImgCapture = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemCalendar = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemDateTime = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemGPS = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemSaveOnly = new DevExpress.XtraNavBar.NavBarItem();
            imageListDocking = new System.Windows.Forms.ImageList(components);
            panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanelFlowchart = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucFlowchart = new ucFlowchart.ucFlowchart();
            panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanelScriptTree = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucScriptTree = new ucScriptTree.ucScriptTree();
            dockPanelFunctionRef = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucFunctionReference1 = new ucFunctionReference.ucFunctionReference();
            panelContainer3 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanelAutomatic = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer6 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucAutomatic = new ucDebugAutomatic.ucDebugAutomatic();
            dockPanelOutput = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucOutput = new ucDebugOutput.ucDebugOutput();
            dockPanelWatch = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucWatch = new ucDebugWatch.ucDebugWatch();
            dockPanelImmediate = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer7 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucImmediate = new ucDebugImmediate.ucDebugImmediate();
            dockPanelData = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer9 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucData = new ucDebugData.ucDebugData();
            dockPanelTable = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer10 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucTable = new ucDebugTable.ucDebugTable();
            dockPanelList = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer11 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucList = new ucDebugList.ucDebugList();
            dockPanelCollected = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer12 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucCollected = new ucDebugCollected.ucDebugCollected();
            dockPanelFind = new DevExpress.XtraBars.Docking.DockPanel();
            controlContainer8 = new DevExpress.XtraBars.Docking.ControlContainer();
            ucFind1 = new ucFind.ucFind();
            documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(components);
            tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(components);
            backstageViewCmdNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            popupDeviceType = new DevExpress.XtraEditors.PopupContainerControl();
            ucDeviceTree = new ucDeviceTree.ucDeviceTree();
            document1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document2 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document3 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document4 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document5 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document6 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document9 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document7 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document8 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            document10 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(components);
            timerAutosave = new System.Windows.Forms.Timer(components);
            backstageCmdNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewButtonItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewItemSeparator3 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            backstageViewItemSeparator4 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            ilPins = new DevExpress.Utils.ImageCollection(components);
            timerUpdateCheck = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)ribbonMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)backstageControl).BeginInit();
            backstageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController).BeginInit();
            backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)recentItemControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryDeviceType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxLanguage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager).BeginInit();
            hideContainerRight.SuspendLayout();
            dockPanelToolbox.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)navBarToolbox).BeginInit();
            panelContainer1.SuspendLayout();
            dockPanelFlowchart.SuspendLayout();
            controlContainer1.SuspendLayout();
            panelContainer2.SuspendLayout();
            dockPanelScriptTree.SuspendLayout();
            controlContainer2.SuspendLayout();
            dockPanelFunctionRef.SuspendLayout();
            controlContainer3.SuspendLayout();
            panelContainer3.SuspendLayout();
            dockPanelAutomatic.SuspendLayout();
            controlContainer6.SuspendLayout();
            dockPanelOutput.SuspendLayout();
            controlContainer4.SuspendLayout();
            dockPanelWatch.SuspendLayout();
            controlContainer5.SuspendLayout();
            dockPanelImmediate.SuspendLayout();
            controlContainer7.SuspendLayout();
            dockPanelData.SuspendLayout();
            controlContainer9.SuspendLayout();
            dockPanelTable.SuspendLayout();
            controlContainer10.SuspendLayout();
            dockPanelList.SuspendLayout();
            controlContainer11.SuspendLayout();
            dockPanelCollected.SuspendLayout();
            controlContainer12.SuspendLayout();
            dockPanelFind.SuspendLayout();
            controlContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)documentManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupDeviceType).BeginInit();
            popupDeviceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)document1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)document10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ilPins).BeginInit();
            SuspendLayout();
            // 
            // ribbonMain
            // 
            ribbonMain.ApplicationButtonDropDownControl = backstageControl;
            ribbonMain.ApplicationButtonText = "File";
            ribbonMain.Controller = barAndDockingController;
            // 
            // ribbonMain.ExpandCollapseItem
            // 
            ribbonMain.ExpandCollapseItem.Id = 0;
            ribbonMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonMain.ExpandCollapseItem, ribbonMain.SearchEditItem, barbtnClipboardPaste, barbtnClipboardCut, barbtnClipboardCopy, bargalleryItemSkin, barbtnOpen, barbtnNew, barbtnSaveAs, barbtnExit, barbtnSave, barbtnFind, barbtnProgramSettings, barbtnProgramEvents, barbtnHotKeys, barbtnGPS, barbtnRemoteScripts, barcustomDeviceType, barbtnPromptRename, barbtnPromptInsertBefore, barbtnPromptInsertAfter, barbtnPromptMoveUp, barbtnPromptMoveDown, barbtnPromptRemove, barbtnDeviceSimulate, barbtnGlobalScripts, barbtnValidationFiles, barbtnSupportFiles, barstaticDevice, barStatus, barStatusElementSize, barStatusElementPos, barStatusGroupSize, barGroupPosition, barbtnCenterHorz, barbtnCenterVert, barbtnFlowPosition, barBtnAlignLeft, barBtnAlignRight, barbtnAlignTop, barbtnAlignBottom, barbtnAlignHorzCenter, barbtnAlignVertCenter, barbtnAlignCenter, barbtnSameHeight, barbtnSameWidth, barbtnSameBoth, barbtnSpaceEvenlyDown, barbtnSpaceEvenlyAcross, barButtonItemAbout, barCheckItemSendToBugzScout, barCheckItemShowErrorPopups, barbtnFlowLayout, barStaticItem1, barbtnMultiFlowPrompts, barbtnMultiFlowLayouts, barbtnUndo, barbtnRedo, barbtnFlowchart, barbtnScriptTree, barbtnScriptReference, barbtnConfigureReceive, barbtnPrintFiles, barbtnBuildForDeploy, barbtnReports, barbtnCollectDBFields, barbtnRun, barbtnStep, barbtnBreak, barbtnStop, barbtnClearAllBreakpoints, barbtnCurrentLine, barbtnStringTable, barStaticLanguage, barcustomLanguage, barbtnResetSettings, barStaticEmpty, barbtnComparePrograms, bbiColorScheme, bbiBezierSwatch, barUpdate, barRevert, barConfigIni });
            ribbonMain.Location = new System.Drawing.Point(0, 0);
            ribbonMain.MaxItemId = 116;
            ribbonMain.Name = "ribbonMain";
            ribbonMain.PageCategoryAlignment = DevExpress.XtraBars.Ribbon.RibbonPageCategoryAlignment.Right;
            ribbonMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPanelHome, ribbonPanelView, ribbonPageUtilities });
            ribbonMain.QuickToolbarItemLinks.Add(barbtnOpen);
            ribbonMain.QuickToolbarItemLinks.Add(barbtnSave);
            ribbonMain.QuickToolbarItemLinks.Add(barbtnUndo);
            ribbonMain.QuickToolbarItemLinks.Add(barbtnRedo);
            ribbonMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryDeviceType, repositoryItemComboBoxLanguage });
            ribbonMain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            ribbonMain.Size = new System.Drawing.Size(1075, 143);
            ribbonMain.StatusBar = ribbonStatusBar1;
            // 
            // backstageControl
            // 
            backstageControl.Controller = barAndDockingController;
            backstageControl.Controls.Add(backstageViewClientControl1);
            backstageControl.Items.Add(backstageTabRecent);
            backstageControl.Items.Add(backstageNew);
            backstageControl.Items.Add(backstageCmdOpen);
            backstageControl.Items.Add(backstageCmdSave);
            backstageControl.Items.Add(backstageCmdSaveAs);
            backstageControl.Items.Add(backstageCmdExit);
            backstageControl.Location = new System.Drawing.Point(863, 149);
            backstageControl.Name = "backstageControl";
            backstageControl.OwnerControl = ribbonMain;
            backstageControl.SelectedTab = backstageTabRecent;
            backstageControl.SelectedTabIndex = 0;
            backstageControl.Size = new System.Drawing.Size(653, 359);
            backstageControl.TabIndex = 1;
            backstageControl.Showing += new System.EventHandler(backstageControl_Showing);
            // 
            // barAndDockingController
            // 
            barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            barAndDockingController.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
            // 
            // backstageViewClientControl1
            // 
            backstageViewClientControl1.Controls.Add(recentItemControl1);
            backstageViewClientControl1.Location = new System.Drawing.Point(132, 63);
            backstageViewClientControl1.Name = "backstageViewClientControl1";
            backstageViewClientControl1.Size = new System.Drawing.Size(520, 295);
            backstageViewClientControl1.TabIndex = 0;
            // 
            // recentItemControl1
            // 
            recentItemControl1.DefaultContentPanel = recentStackPanel2;
            recentItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            recentItemControl1.Location = new System.Drawing.Point(0, 0);
            recentItemControl1.MainPanel = recentStackPanel1;
            recentItemControl1.Name = "recentItemControl1";
            recentItemControl1.SelectedTab = recentTabItem1;
            recentItemControl1.Size = new System.Drawing.Size(520, 295);
            recentItemControl1.TabIndex = 0;
            recentItemControl1.Title = "Open Recent";
            // 
            // recentStackPanel2
            // 
            recentStackPanel2.Name = "recentStackPanel2";
            // 
            // recentStackPanel1
            // 
            recentStackPanel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] { recentTabItem1, recentTabItem2 });
            recentStackPanel1.Name = "recentStackPanel1";
            recentStackPanel1.SelectedItem = recentTabItem1;
            // 
            // recentTabItem1
            // 
            recentTabItem1.Caption = "Recent Programs";
            recentTabItem1.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentTabItem1.ImageOptions.ItemNormal.Image");
            recentTabItem1.Name = "recentTabItem1";
            recentTabItem1.TabPanel = recentStackPanelFiles;
            // 
            // recentStackPanelFiles
            // 
            recentStackPanelFiles.Caption = "Recent Programs";
            recentStackPanelFiles.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("recentStackPanelFiles.ImageOptions.Image");
            recentStackPanelFiles.Name = "recentStackPanelFiles";
            // 
            // recentTabItem2
            // 
            recentTabItem2.Caption = "Computer";
            recentTabItem2.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentTabItem2.ImageOptions.ItemNormal.Image");
            recentTabItem2.Name = "recentTabItem2";
            recentTabItem2.TabPanel = recentStackPanelFolders;
            // 
            // recentStackPanelFolders
            // 
            recentStackPanelFolders.Caption = "Computer";
            recentStackPanelFolders.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("recentStackPanelFolders.ImageOptions.Image");
            recentStackPanelFolders.Name = "recentStackPanelFolders";
            // 
            // backstageTabRecent
            // 
            backstageTabRecent.Caption = "Recent";
            backstageTabRecent.ContentControl = backstageViewClientControl1;
            backstageTabRecent.Name = "backstageTabRecent";
            backstageTabRecent.Selected = true;
            // 
            // backstageNew
            // 
            backstageNew.Caption = "New";
            backstageNew.Name = "backstageNew";
            backstageNew.ItemClick += backstageNew_ItemClick;
            // 
            // backstageCmdOpen
            // 
            backstageCmdOpen.Caption = "Open";
            backstageCmdOpen.Name = "backstageCmdOpen";
            backstageCmdOpen.ItemClick += backstageOpen_ItemClick;
            // 
            // backstageCmdSave
            // 
            backstageCmdSave.Caption = "Save";
            backstageCmdSave.Name = "backstageCmdSave";
            backstageCmdSave.ItemClick += backstageSave_ItemClick;
            // 
            // backstageCmdSaveAs
            // 
            backstageCmdSaveAs.Caption = "Save As...";
            backstageCmdSaveAs.Name = "backstageCmdSaveAs";
            backstageCmdSaveAs.ItemClick += backstageSaveAs_ItemClick;
            // 
            // backstageCmdExit
            // 
            backstageCmdExit.Caption = "Exit";
            backstageCmdExit.Name = "backstageCmdExit";
            backstageCmdExit.ItemClick += backstageExit_ItemClick;
            // 
            // barbtnClipboardPaste
            // 
            barbtnClipboardPaste.Caption = "Paste";
            barbtnClipboardPaste.Id = 1;
            barbtnClipboardPaste.ImageOptions.Image = Properties.Resources.Paste_16;
            barbtnClipboardPaste.ImageOptions.LargeImage = Properties.Resources.Paste_32;
            barbtnClipboardPaste.Name = "barbtnClipboardPaste";
            superToolTip18.Items.Add(toolTipTitleItem19);
            superToolTip18.Items.Add(toolTipItem19);
            toolTipTitleItem19.Appearance.Image = Properties.Resources.Paste_16;
            toolTipTitleItem19.Appearance.Options.UseImage = true;
            toolTipTitleItem19.ImageOptions.Image = Properties.Resources.Paste_16;
            toolTipTitleItem19.Text = "Paste";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Paste the copied Prompt or Element(s) from the clipboard.";
            barbtnClipboardPaste.SuperTip = superToolTip18;
            barbtnClipboardPaste.ItemClick += barButtonClipboardPaste_ItemClick;
            // 
            // barbtnClipboardCut
            // 
            barbtnClipboardCut.Caption = "Cut";
            barbtnClipboardCut.Id = 2;
            barbtnClipboardCut.ImageOptions.Image = Properties.Resources.Cut_16;
            barbtnClipboardCut.Name = "barbtnClipboardCut";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            toolTipTitleItem20.Appearance.Image = Properties.Resources.Cut_16;
            toolTipTitleItem20.Appearance.Options.UseImage = true;
            toolTipTitleItem20.ImageOptions.Image = Properties.Resources.Cut_16;
            toolTipTitleItem20.Text = "Cut";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Cut the selected items (Prompt or Elements) to the clipboard";
            barbtnClipboardCut.SuperTip = superToolTip20;
            barbtnClipboardCut.ItemClick += barButtonClipboardCut_ItemClick;
            // 
            // barbtnClipboardCopy
            // 
            barbtnClipboardCopy.Caption = "Copy";
            barbtnClipboardCopy.Id = 3;
            barbtnClipboardCopy.ImageOptions.Image = Properties.Resources.Copy_16;
            barbtnClipboardCopy.Name = "barbtnClipboardCopy";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            toolTipTitleItem22.Appearance.Image = Properties.Resources.Copy_16;
            toolTipTitleItem22.Appearance.Options.UseImage = true;
            toolTipTitleItem22.ImageOptions.Image = Properties.Resources.Copy_16;
            toolTipTitleItem22.Text = "Copy";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Copy the selected item (Prompt or Elements) to the clipboard";
            barbtnClipboardCopy.SuperTip = superToolTip22;
            barbtnClipboardCopy.ItemClick += barButtonClipboardCopy_ItemClick;
            // 
            // bargalleryItemSkin
            // 
            bargalleryItemSkin.Caption = "Skin Gallery";
            galleryItemGroup1.Caption = "Standard";
            bargalleryItemSkin.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] { galleryItemGroup1 });
            bargalleryItemSkin.Id = 4;
            bargalleryItemSkin.Name = "bargalleryItemSkin";
            // 
            // barbtnOpen
            // 
            barbtnOpen.Caption = "Open...";
            barbtnOpen.Hint = "Open a program";
            barbtnOpen.Id = 5;
            barbtnOpen.ImageOptions.Image = Properties.Resources.Open_16;
            barbtnOpen.ImageOptions.LargeImage = Properties.Resources.Open_32;
            barbtnOpen.Name = "barbtnOpen";
            barbtnOpen.ItemClick += barbtnOpen_ItemClick;
            // 
            // barbtnNew
            // 
            barbtnNew.Caption = "New";
            barbtnNew.Hint = "Create a new program";
            barbtnNew.Id = 6;
            barbtnNew.ImageOptions.Image = Properties.Resources.New_16;
            barbtnNew.ImageOptions.LargeImage = Properties.Resources.New_32;
            barbtnNew.Name = "barbtnNew";
            barbtnNew.ItemClick += barbtnNew_ItemClick;
            // 
            // barbtnSaveAs
            // 
            barbtnSaveAs.Caption = "Save As...";
            barbtnSaveAs.Hint = "Save the program to a different file";
            barbtnSaveAs.Id = 8;
            barbtnSaveAs.ImageOptions.Image = Properties.Resources.SaveAs_16;
            barbtnSaveAs.ImageOptions.LargeImage = Properties.Resources.SaveAs_32;
            barbtnSaveAs.Name = "barbtnSaveAs";
            barbtnSaveAs.ItemClick += barbtnSaveAs_ItemClick;
            // 
            // barbtnExit
            // 
            barbtnExit.Caption = "Exit";
            barbtnExit.Hint = "Exit the Program Designer";
            barbtnExit.Id = 9;
            barbtnExit.ImageOptions.Image = Properties.Resources.Close_16;
            barbtnExit.ImageOptions.LargeImage = Properties.Resources.Close_32;
            barbtnExit.Name = "barbtnExit";
            barbtnExit.ItemClick += barbtnExit_ItemClick;
            // 
            // barbtnSave
            // 
            barbtnSave.Caption = "Save | Ctrl+S";
            barbtnSave.Hint = "Save the program";
            barbtnSave.Id = 10;
            barbtnSave.ImageOptions.Image = Properties.Resources.Save_16;
            barbtnSave.ImageOptions.LargeImage = Properties.Resources.Save_32;
            barbtnSave.Name = "barbtnSave";
            barbtnSave.ItemClick += barbtnSave_ItemClick;
            // 
            // barbtnFind
            // 
            barbtnFind.Caption = "Find";
            barbtnFind.Id = 12;
            barbtnFind.ImageOptions.Image = Properties.Resources.Find_16;
            barbtnFind.ImageOptions.LargeImage = Properties.Resources.Find_32;
            barbtnFind.Name = "barbtnFind";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            toolTipTitleItem24.Appearance.Image = Properties.Resources.Find_32;
            toolTipTitleItem24.Appearance.Options.UseImage = true;
            toolTipTitleItem24.ImageOptions.Image = Properties.Resources.Find_32;
            toolTipTitleItem24.Text = "Find";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Find text in the program scripts";
            barbtnFind.SuperTip = superToolTip24;
            barbtnFind.ItemClick += barbtnFind_ItemClick;
            // 
            // barbtnProgramSettings
            // 
            barbtnProgramSettings.Caption = "Program Settings";
            barbtnProgramSettings.Id = 13;
            barbtnProgramSettings.ImageOptions.Image = Properties.Resources.Gears_16;
            barbtnProgramSettings.ImageOptions.LargeImage = Properties.Resources.Gears_32;
            barbtnProgramSettings.Name = "barbtnProgramSettings";
            barbtnProgramSettings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            toolTipTitleItem26.Appearance.Image = Properties.Resources.Gears_16;
            toolTipTitleItem26.Appearance.Options.UseImage = true;
            toolTipTitleItem26.ImageOptions.Image = Properties.Resources.Gears_16;
            toolTipTitleItem26.Text = "Settings";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Edit the basic settings of the program.";
            barbtnProgramSettings.SuperTip = superToolTip26;
            barbtnProgramSettings.ItemClick += barbtnProgramSettings_ItemClick;
            // 
            // barbtnProgramEvents
            // 
            barbtnProgramEvents.Caption = "Program Events";
            barbtnProgramEvents.Id = 14;
            barbtnProgramEvents.ImageOptions.Image = Properties.Resources.ProgramEvents_32;
            barbtnProgramEvents.Name = "barbtnProgramEvents";
            barbtnProgramEvents.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            toolTipTitleItem28.Appearance.Image = Properties.Resources.ProgramEvents_16;
            toolTipTitleItem28.Appearance.Options.UseImage = true;
            toolTipTitleItem28.ImageOptions.Image = Properties.Resources.ProgramEvents_16;
            toolTipTitleItem28.Text = "Program Events";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Edit the Program Event scripts.";
            barbtnProgramEvents.SuperTip = superToolTip28;
            barbtnProgramEvents.ItemClick += barbtnProgramEvents_ItemClick;
            // 
            // barbtnHotKeys
            // 
            barbtnHotKeys.Caption = "Hot Key Scripts";
            barbtnHotKeys.Id = 15;
            barbtnHotKeys.ImageOptions.Image = Properties.Resources.HotKeys_32;
            barbtnHotKeys.Name = "barbtnHotKeys";
            barbtnHotKeys.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            toolTipTitleItem30.Appearance.Image = Properties.Resources.HotKeys_16;
            toolTipTitleItem30.Appearance.Options.UseImage = true;
            toolTipTitleItem30.ImageOptions.Image = Properties.Resources.HotKeys_16;
            toolTipTitleItem30.Text = "Hotkeys";
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = "Edit the program-wide Hotkeys and Hotkey scripts.";
            barbtnHotKeys.SuperTip = superToolTip30;
            barbtnHotKeys.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barbtnHotKeys.ItemClick += barbtnHotKeys_ItemClick;
            // 
            // barbtnGPS
            // 
            barbtnGPS.Caption = "GPS";
            barbtnGPS.Id = 16;
            barbtnGPS.ImageOptions.Image = Properties.Resources.GPS_16;
            barbtnGPS.Name = "barbtnGPS";
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            toolTipTitleItem32.Appearance.Image = Properties.Resources.GPS_16;
            toolTipTitleItem32.Appearance.Options.UseImage = true;
            toolTipTitleItem32.ImageOptions.Image = Properties.Resources.GPS_16;
            toolTipTitleItem32.Text = "GPS";
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = "Edit the GPS Tracking settings.";
            barbtnGPS.SuperTip = superToolTip32;
            barbtnGPS.ItemClick += barbtnGPS_ItemClick;
            // 
            // barbtnRemoteScripts
            // 
            barbtnRemoteScripts.Caption = "Remote Scripts";
            barbtnRemoteScripts.Id = 17;
            barbtnRemoteScripts.ImageOptions.Image = Properties.Resources.RemoteScripts_32;
            barbtnRemoteScripts.Name = "barbtnRemoteScripts";
            barbtnRemoteScripts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            toolTipTitleItem34.Appearance.Image = Properties.Resources.RemoteScripts_16;
            toolTipTitleItem34.Appearance.Options.UseImage = true;
            toolTipTitleItem34.ImageOptions.Image = Properties.Resources.RemoteScripts_16;
            toolTipTitleItem34.Text = "Remote Scripts";
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = "Edit the Remote Scripts for this program.";
            barbtnRemoteScripts.SuperTip = superToolTip34;
            barbtnRemoteScripts.ItemClick += barbtnRemoteScripts_ItemClick;
            // 
            // barcustomDeviceType
            // 
            barcustomDeviceType.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barcustomDeviceType.Edit = repositoryDeviceType;
            barcustomDeviceType.EditWidth = 150;
            barcustomDeviceType.Id = 19;
            barcustomDeviceType.Name = "barcustomDeviceType";
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            toolTipTitleItem36.Text = "Device";
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = "Select the kind of device that will be running this program.";
            barcustomDeviceType.SuperTip = superToolTip36;
            // 
            // repositoryDeviceType
            // 
            repositoryDeviceType.AutoHeight = false;
            repositoryDeviceType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryDeviceType.Name = "repositoryDeviceType";
            repositoryDeviceType.PopupFormMinSize = new System.Drawing.Size(150, 100);
            repositoryDeviceType.PopupFormSize = new System.Drawing.Size(300, 150);
            repositoryDeviceType.PopupControl = popupDeviceType;
            repositoryDeviceType.QueryDisplayText += repositoryDeviceType_QueryDisplayText;
            repositoryDeviceType.CloseUp += repositoryDeviceType_CloseUp;
            // 
            // barbtnPromptRename
            // 
            barbtnPromptRename.Caption = "Rename";
            barbtnPromptRename.Id = 20;
            barbtnPromptRename.ImageOptions.Image = Properties.Resources.Rename_16;
            barbtnPromptRename.Name = "barbtnPromptRename";
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            toolTipTitleItem38.Appearance.Image = Properties.Resources.Rename_16;
            toolTipTitleItem38.Appearance.Options.UseImage = true;
            toolTipTitleItem38.ImageOptions.Image = Properties.Resources.Rename_16;
            toolTipTitleItem38.Text = "Rename";
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = "Rename the current prompt, changing the prompt name reference in all scripts.";
            barbtnPromptRename.SuperTip = superToolTip38;
            barbtnPromptRename.ItemClick += barbtnPromptRename_ItemClick;
            // 
            // barbtnPromptInsertBefore
            // 
            barbtnPromptInsertBefore.Caption = "Insert Before";
            barbtnPromptInsertBefore.Id = 21;
            barbtnPromptInsertBefore.ImageOptions.Image = Properties.Resources.InsertBefore_16;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonMain;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageControl;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.RecentTabItem recentTabItem1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanelFiles;
        private DevExpress.XtraBars.Ribbon.RecentTabItem recentTabItem2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanelFolders;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageTabRecent;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCmdOpen;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCmdSave;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCmdSaveAs;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCmdExit;
        private DevExpress.XtraBars.BarButtonItem barbtnClipboardPaste;
        private DevExpress.XtraBars.BarButtonItem barbtnClipboardCut;
        private DevExpress.XtraBars.BarButtonItem barbtnClipboardCopy;
        private DevExpress.XtraBars.RibbonGalleryBarItem bargalleryItemSkin;
        private DevExpress.XtraBars.BarButtonItem barbtnOpen;
        private DevExpress.XtraBars.BarButtonItem barbtnNew;
        private DevExpress.XtraBars.BarButtonItem barbtnSaveAs;
        private DevExpress.XtraBars.BarButtonItem barbtnExit;
        private DevExpress.XtraBars.BarButtonItem barbtnSave;
        private DevExpress.XtraBars.BarButtonItem barbtnFind;
        private DevExpress.XtraBars.BarButtonItem barbtnProgramSettings;
        private DevExpress.XtraBars.BarButtonItem barbtnProgramEvents;
        private DevExpress.XtraBars.BarButtonItem barbtnHotKeys;
        private DevExpress.XtraBars.BarButtonItem barbtnGPS;
        private DevExpress.XtraBars.BarButtonItem barbtnRemoteScripts;
        private DevExpress.XtraBars.BarEditItem barcustomDeviceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryDeviceType;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRename;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertBefore;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertAfter;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveUp;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveDown;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRemove;
        private DevExpress.XtraBars.BarButtonItem barbtnDeviceSimulate;
        private DevExpress.XtraBars.BarButtonItem barbtnGlobalScripts;
        private DevExpress.XtraBars.BarButtonItem barbtnValidationFiles;
        private DevExpress.XtraBars.BarButtonItem barbtnSupportFiles;
        private DevExpress.XtraBars.BarStaticItem barstaticDevice;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.BarStaticItem barStatusElementSize;
        private DevExpress.XtraBars.BarStaticItem barStatusElementPos;
        private DevExpress.XtraBars.BarButtonGroup barStatusGroupSize;
        private DevExpress.XtraBars.BarButtonGroup barGroupPosition;
        private DevExpress.XtraBars.BarButtonItem barbtnCenterHorz;
        private DevExpress.XtraBars.BarButtonItem barbtnCenterVert;
        private DevExpress.XtraBars.BarButtonItem barbtnFlowPosition;
        private DevExpress.XtraBars.BarButtonItem barBtnAlignLeft;
        private DevExpress.XtraBars.BarButtonItem barBtnAlignRight;
        private DevExpress.XtraBars.BarButtonItem barbtnAlignTop;
        private DevExpress.XtraBars.BarButtonItem barbtnAlignBottom;
        private DevExpress.XtraBars.BarButtonItem barbtnAlignHorzCenter;
        private DevExpress.XtraBars.BarButtonItem barbtnAlignVertCenter;
        private DevExpress.XtraBars.BarButtonItem barbtnAlignCenter;
        private DevExpress.XtraBars.BarButtonItem barbtnSameHeight;
        private DevExpress.XtraBars.BarButtonItem barbtnSameWidth;
        private DevExpress.XtraBars.BarButtonItem barbtnSameBoth;
        private DevExpress.XtraBars.BarButtonItem barbtnSpaceEvenlyDown;
        private DevExpress.XtraBars.BarButtonItem barbtnSpaceEvenlyAcross;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSendToBugzScout;
        private DevExpress.XtraBars.BarCheckItem barCheckItemShowErrorPopups;
        private DevExpress.XtraBars.BarButtonItem barbtnFlowLayout;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barbtnMultiFlowPrompts;
        private DevExpress.XtraBars.BarButtonItem barbtnMultiFlowLayouts;
        private DevExpress.XtraBars.BarButtonItem barbtnUndo;
        private DevExpress.XtraBars.BarButtonItem barbtnRedo;
        private DevExpress.XtraBars.BarButtonItem barbtnFlowchart;
        private DevExpress.XtraBars.BarButtonItem barbtnScriptTree;
        private DevExpress.XtraBars.BarButtonItem barbtnScriptReference;
        private DevExpress.XtraBars.BarButtonItem barbtnConfigureReceive;
        private DevExpress.XtraBars.BarButtonItem barbtnPrintFiles;
        private DevExpress.XtraBars.BarButtonItem barbtnBuildForDeploy;
        private DevExpress.XtraBars.BarButtonItem barbtnReports;
        private DevExpress.XtraBars.BarButtonItem barbtnCollectDBFields;
        private DevExpress.XtraBars.BarButtonItem barbtnRun;
        private DevExpress.XtraBars.BarButtonItem barbtnStep;
        private DevExpress.XtraBars.BarButtonItem barbtnBreak;
        private DevExpress.XtraBars.BarButtonItem barbtnStop;
        private DevExpress.XtraBars.BarButtonItem barbtnClearAllBreakpoints;
        private DevExpress.XtraBars.BarButtonItem barbtnCurrentLine;
        private DevExpress.XtraBars.BarButtonItem barbtnStringTable;
        private DevExpress.XtraBars.BarStaticItem barStaticLanguage;
        private DevExpress.XtraBars.BarEditItem barcustomLanguage;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxLanguage;
        private DevExpress.XtraBars.BarButtonItem barbtnResetSettings;
        private DevExpress.XtraBars.BarStaticItem barStaticEmpty;
        private DevExpress.XtraBars.BarButtonItem barbtnComparePrograms;
        private DevExpress.XtraBars.BarButtonItem bbiColorScheme;
        private DevExpress.XtraBars.BarButtonItem bbiBezierSwatch;
        private DevExpress.XtraBars.BarButtonItem barUpdate;
        private DevExpress.XtraBars.BarButtonItem barRevert;
        private DevExpress.XtraBars.BarButtonItem barConfigIni;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPanelHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageMainClipboard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpFind;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageMainDevice;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDebug;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpProgramSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpGlobalScripts;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpPrompts;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpElement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpElements;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpObject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpObjects;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPanelView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPanels;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageUtilities;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPgGrpPackage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupConfig;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupErrorReporting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRevert;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelToolbox;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraNavBar.NavBarControl navBarToolbox;
        private DevExpress.XtraNavBar.NavBarGroup navBarStatic;
        private DevExpress.XtraNavBar.NavBarItem navBarItemLabel;
        private DevExpress.XtraNavBar.NavBarItem navBarItemImage;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTextlist;
        private DevExpress.XtraNavBar.NavBarItem navBarItemShape;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTimer;
        private DevExpress.XtraNavBar.NavBarItem navBarItemStatus;
        private DevExpress.XtraNavBar.NavBarItem navBarItemKeypad;
        private DevExpress.XtraNavBar.NavBarItem navBarItemMedia;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSubprompt;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTask;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPopup;
        private DevExpress.XtraNavBar.NavBarGroup navBarInput;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTextbox;
        private DevExpress.XtraNavBar.NavBarItem navBarItemButton;
        private DevExpress.XtraNavBar.NavBarItem navBarItemRadioButton;
        private DevExpress.XtraNavBar.NavBarItem navBarItemCheckbox;
        private DevExpress.XtraNavBar.NavBarItem navBarItemCombobox;
        private DevExpress.XtraNavBar.NavBarItem navBarItemListbox;
        private DevExpress.XtraNavBar.NavBarItem navBarItemMultilist;
        private DevExpress.XtraNavBar.NavBarItem navBarItemGrid;
        private DevExpress.XtraNavBar.NavBarItem navBarItemListview;
        private DevExpress.XtraNavBar.NavBarItem navBarItemGridview;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDigitalInk;
        private DevExpress.XtraNavBar.NavBarItem navBarItemImgCapture;
        private DevExpress.XtraNavBar.NavBarItem navBarItemCalendar;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDateTime;
        private DevExpress.XtraNavBar.NavBarItem navBarItemGPS;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSaveOnly;
        private System.Windows.Forms.ImageList imageListDocking;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFlowchart;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private ValsaRio.ucFlowchart.ucFlowchart ucFlowchart;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelScriptTree;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private ValsaRio.ucScriptTree.ucScriptTree ucScriptTree;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFunctionRef;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private ValsaRio.ucFunctionReference.ucFunctionReference ucFunctionReference1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer3;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelAutomatic;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer6;
        private ValsaRio.ucDebugAutomatic.ucDebugAutomatic ucAutomatic;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelOutput;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
        private ValsaRio.ucDebugOutput.ucDebugOutput ucOutput;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelWatch;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer5;
        private ValsaRio.ucDebugWatch.ucDebugWatch ucWatch;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelImmediate;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer7;
        private ValsaRio.ucDebugImmediate.ucDebugImmediate ucImmediate;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelData;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer9;
        private ValsaRio.ucDebugData.ucDebugData ucData;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelTable;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer10;
        private ValsaRio.ucDebugTable.ucDebugTable ucTable;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelList;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer11;
        private ValsaRio.ucDebugList.ucDebugList ucList;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelCollected;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer12;
        private ValsaRio.ucDebugCollected.ucDebugCollected ucCollected;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFind;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer8;
        private ValsaRio.ucFind.ucFind ucFind1;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewCmdNew;
        private DevExpress.XtraEditors.PopupContainerControl popupDeviceType;
        private ValsaRio.ucDeviceTree.ucDeviceTree ucDeviceTree;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document2;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document3;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document4;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document5;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document6;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document9;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document7;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document8;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document10;
        private System.Windows.Forms.Timer timerAutosave;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCmdNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator3;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator4;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.Utils.ImageCollection ilPins;
        private System.Windows.Forms.Timer timerUpdateCheck;
    }
}
