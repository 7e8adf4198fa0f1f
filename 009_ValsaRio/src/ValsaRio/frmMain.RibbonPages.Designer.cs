namespace ValsaRio
{
partial class frmMain
{
    private void InitializeComponentPart3()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValsaRio.frmMain));
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
        toolTipTitleItem1.Appearance.Image = global::ValsaRio.Properties.Resources.Flowchart_16;
        toolTipTitleItem1.Appearance.Options.UseImage = true;
        toolTipTitleItem1.ImageOptions.Image = global::ValsaRio.Properties.Resources.Flowchart_16;
        toolTipTitleItem1.Text = "Flowchart";
        toolTipItem1.LeftIndent = 6;
        toolTipItem1.Text = "Show or hide the Flowchart panel.";
        superToolTip1.Items.Add(toolTipTitleItem1);
        superToolTip1.Items.Add(toolTipItem1);
        this.barbtnFlowchart.SuperTip = superToolTip1;
        this.barbtnFlowchart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnFlowchart_ItemClick);
        this.barbtnScriptTree.Caption = "Script Tree";
        this.barbtnScriptTree.Id = 71;
        this.barbtnScriptTree.ImageOptions.Image = global::ValsaRio.Properties.Resources.ScriptTree_16;
        this.barbtnScriptTree.Name = "barbtnScriptTree";
        toolTipTitleItem2.Appearance.Image = global::ValsaRio.Properties.Resources.ScriptTree_16;
        toolTipTitleItem2.Appearance.Options.UseImage = true;
        toolTipTitleItem2.ImageOptions.Image = global::ValsaRio.Properties.Resources.ScriptTree_16;
        toolTipTitleItem2.Text = "Script Tree";
        toolTipItem2.LeftIndent = 6;
        toolTipItem2.Text = "Show or hide the Script Tree panel.";
        superToolTip2.Items.Add(toolTipTitleItem2);
        superToolTip2.Items.Add(toolTipItem2);
        this.barbtnScriptTree.SuperTip = superToolTip2;
        this.barbtnScriptTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnScriptTree_ItemClick);
        this.barbtnScriptReference.Caption = "Function Reference";
        this.barbtnScriptReference.Id = 72;
        this.barbtnScriptReference.ImageOptions.Image = global::ValsaRio.Properties.Resources.FunctionButton_16;
        this.barbtnScriptReference.Name = "barbtnScriptReference";
        toolTipTitleItem3.Appearance.Image = global::ValsaRio.Properties.Resources.FunctionButton_16;
        toolTipTitleItem3.Appearance.Options.UseImage = true;
        toolTipTitleItem3.ImageOptions.Image = global::ValsaRio.Properties.Resources.FunctionButton_16;
        toolTipTitleItem3.Text = "Function Reference";
        toolTipItem3.LeftIndent = 6;
        toolTipItem3.Text = "Show or hide the Function Reference panel.";
        superToolTip3.Items.Add(toolTipTitleItem3);
        superToolTip3.Items.Add(toolTipItem3);
        this.barbtnScriptReference.SuperTip = superToolTip3;
        this.barbtnScriptReference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnScriptReference_ItemClick);
        this.barbtnConfigureReceive.Caption = "Processing";
        this.barbtnConfigureReceive.Id = 74;
        this.barbtnConfigureReceive.ImageOptions.Image = global::ValsaRio.Properties.Resources.ConfigureReceive_16;
        this.barbtnConfigureReceive.Name = "barbtnConfigureReceive";
        toolTipTitleItem4.Appearance.Image = global::ValsaRio.Properties.Resources.Gears_16;
        toolTipTitleItem4.Appearance.Options.UseImage = true;
        toolTipTitleItem4.ImageOptions.Image = global::ValsaRio.Properties.Resources.Gears_16;
        toolTipTitleItem4.Text = "Data Processing Settings";
        toolTipItem4.LeftIndent = 6;
        toolTipItem4.Text = "Configure options for processing the collected data when it is received at the se" +
            "rver.";
        superToolTip4.Items.Add(toolTipTitleItem4);
        superToolTip4.Items.Add(toolTipItem4);
        this.barbtnConfigureReceive.SuperTip = superToolTip4;
        this.barbtnConfigureReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnConfigureReceive_ItemClick);
        this.barbtnPrintFiles.Caption = "Print Files";
        this.barbtnPrintFiles.Id = 75;
        this.barbtnPrintFiles.ImageOptions.Image = global::ValsaRio.Properties.Resources.printer_16;
        this.barbtnPrintFiles.Name = "barbtnPrintFiles";
        toolTipTitleItem5.Appearance.Image = global::ValsaRio.Properties.Resources.printer_16;
        toolTipTitleItem5.Appearance.Options.UseImage = true;
        toolTipTitleItem5.ImageOptions.Image = global::ValsaRio.Properties.Resources.printer_16;
        toolTipTitleItem5.Text = "Print Files";
        toolTipItem5.LeftIndent = 6;
        toolTipItem5.Text = "Edit the print files used by this program";
        superToolTip5.Items.Add(toolTipTitleItem5);
        superToolTip5.Items.Add(toolTipItem5);
        this.barbtnPrintFiles.SuperTip = superToolTip5;
        this.barbtnPrintFiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPrintFiles_ItemClick);
        this.barbtnBuildForDeploy.Caption = "Build for Deployment";
        this.barbtnBuildForDeploy.Id = 79;
        this.barbtnBuildForDeploy.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.Build_32;
        this.barbtnBuildForDeploy.Name = "barbtnBuildForDeploy";
        this.barbtnBuildForDeploy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnBuildForDeploy_ItemClick);
        this.barbtnReports.Caption = "Reports";
        this.barbtnReports.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnReports.Id = 80;
        this.barbtnReports.ImageOptions.Image = global::ValsaRio.Properties.Resources.Report_16;
        this.barbtnReports.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.Report_32;
        this.barbtnReports.Name = "barbtnReports";
        this.barbtnReports.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        toolTipTitleItem6.Appearance.Image = global::ValsaRio.Properties.Resources.Report_16;
        toolTipTitleItem6.Appearance.Options.UseImage = true;
        toolTipTitleItem6.ImageOptions.Image = global::ValsaRio.Properties.Resources.Report_16;
        toolTipTitleItem6.Text = "Reports";
        toolTipItem6.LeftIndent = 6;
        toolTipItem6.Text = "Edit the Reports than can be used in the program";
        superToolTip6.Items.Add(toolTipTitleItem6);
        superToolTip6.Items.Add(toolTipItem6);
        this.barbtnReports.SuperTip = superToolTip6;
        this.barbtnReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnReports_ItemClick);
        this.barbtnCollectDBFields.Caption = "Collected Database Fields";
        this.barbtnCollectDBFields.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnCollectDBFields.Id = 89;
        this.barbtnCollectDBFields.ImageOptions.Image = global::ValsaRio.Properties.Resources.ValidationFiles_16;
        this.barbtnCollectDBFields.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.ValidationFiles_32;
        this.barbtnCollectDBFields.Name = "barbtnCollectDBFields";
        this.barbtnCollectDBFields.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnCollectDBFields_ItemClick);
        this.barbtnRun.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnRun.Id = 90;
        this.barbtnRun.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Run_16;
        this.barbtnRun.Name = "barbtnRun";
        toolTipTitleItem7.Appearance.Image = global::ValsaRio.Properties.Resources.Breakpoint_Run_16;
        toolTipTitleItem7.Appearance.Options.UseImage = true;
        toolTipTitleItem7.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Run_16;
        toolTipTitleItem7.Text = "Run";
        toolTipItem7.LeftIndent = 6;
        toolTipItem7.Text = "Continue the script (F5)";
        superToolTip7.Items.Add(toolTipTitleItem7);
        superToolTip7.Items.Add(toolTipItem7);
        this.barbtnRun.SuperTip = superToolTip7;
        this.barbtnRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnRun_ItemClick);
        this.barbtnStep.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnStep.Id = 91;
        this.barbtnStep.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_StepOver_16;
        this.barbtnStep.Name = "barbtnStep";
        toolTipTitleItem8.Appearance.Image = global::ValsaRio.Properties.Resources.Breakpoint_StepOver_16;
        toolTipTitleItem8.Appearance.Options.UseImage = true;
        toolTipTitleItem8.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_StepOver_16;
        toolTipTitleItem8.Text = "Step Over";
        toolTipItem8.LeftIndent = 6;
        toolTipItem8.Text = "Step over the current line (F10)";
        superToolTip8.Items.Add(toolTipTitleItem8);
        superToolTip8.Items.Add(toolTipItem8);
        this.barbtnStep.SuperTip = superToolTip8;
        this.barbtnStep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnStep_ItemClick);
        this.barbtnBreak.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnBreak.Id = 92;
        this.barbtnBreak.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Pause_16;
        this.barbtnBreak.Name = "barbtnBreak";
        toolTipTitleItem9.Appearance.Image = global::ValsaRio.Properties.Resources.Breakpoint_Pause_16;
        toolTipTitleItem9.Appearance.Options.UseImage = true;
        toolTipTitleItem9.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Pause_16;
        toolTipTitleItem9.Text = "Break";
        toolTipItem9.LeftIndent = 6;
        toolTipItem9.Text = "Break the script";
        superToolTip9.Items.Add(toolTipTitleItem9);
        superToolTip9.Items.Add(toolTipItem9);
        this.barbtnBreak.SuperTip = superToolTip9;
        this.barbtnBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnBreak_ItemClick);
        this.barbtnStop.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnStop.Id = 93;
        this.barbtnStop.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Stop_16;
        this.barbtnStop.Name = "barbtnStop";
        toolTipTitleItem10.Appearance.Image = global::ValsaRio.Properties.Resources.Breakpoint_Stop_16;
        toolTipTitleItem10.Appearance.Options.UseImage = true;
        toolTipTitleItem10.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_Stop_16;
        toolTipTitleItem10.Text = "Stop";
        toolTipItem10.LeftIndent = 6;
        toolTipItem10.Text = "Stop Debugging";
        superToolTip10.Items.Add(toolTipTitleItem10);
        superToolTip10.Items.Add(toolTipItem10);
        this.barbtnStop.SuperTip = superToolTip10;
        this.barbtnStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnStop_ItemClick);
        this.barbtnClearAllBreakpoints.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnClearAllBreakpoints.Id = 94;
        this.barbtnClearAllBreakpoints.ImageOptions.Image = global::ValsaRio.Properties.Resources.BreakpointClearAll_16;
        this.barbtnClearAllBreakpoints.Name = "barbtnClearAllBreakpoints";
        toolTipTitleItem11.Appearance.Image = global::ValsaRio.Properties.Resources.BreakpointClearAll_16;
        toolTipTitleItem11.Appearance.Options.UseImage = true;
        toolTipTitleItem11.ImageOptions.Image = global::ValsaRio.Properties.Resources.BreakpointClearAll_16;
        toolTipTitleItem11.Text = "Clear All Breakpoints";
        toolTipItem11.LeftIndent = 6;
        toolTipItem11.Text = "Clear all breakpoints in the program";
        superToolTip11.Items.Add(toolTipTitleItem11);
        superToolTip11.Items.Add(toolTipItem11);
        this.barbtnClearAllBreakpoints.SuperTip = superToolTip11;
        this.barbtnClearAllBreakpoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnClearAllBreakpoints_ItemClick);
        this.barbtnCurrentLine.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnCurrentLine.Id = 95;
        this.barbtnCurrentLine.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_CurrentLine_16;
        this.barbtnCurrentLine.Name = "barbtnCurrentLine";
        toolTipTitleItem12.Appearance.Image = global::ValsaRio.Properties.Resources.Breakpoint_CurrentLine_16;
        toolTipTitleItem12.Appearance.Options.UseImage = true;
        toolTipTitleItem12.ImageOptions.Image = global::ValsaRio.Properties.Resources.Breakpoint_CurrentLine_16;
        toolTipTitleItem12.Text = "Find Current Line";
        toolTipItem12.LeftIndent = 6;
        toolTipItem12.Text = "Find the current execution point";
        superToolTip12.Items.Add(toolTipTitleItem12);
        superToolTip12.Items.Add(toolTipItem12);
        this.barbtnCurrentLine.SuperTip = superToolTip12;
        this.barbtnCurrentLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnCurrentLine_ItemClick);
        this.barbtnStringTable.Caption = "String Table";
        this.barbtnStringTable.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnStringTable.Id = 100;
        this.barbtnStringTable.ImageOptions.Image = global::ValsaRio.Properties.Resources.StringTable_16;
        this.barbtnStringTable.Name = "barbtnStringTable";
        this.barbtnStringTable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        toolTipTitleItem13.Text = "String Table";
        toolTipItem13.LeftIndent = 6;
        toolTipItem13.Text = "This option allows you to edit the fixed text of elements, and define strings tha" +
            "t you can reference in your programs.  It also helps you support multiple langua" +
            "ges in your programs.";
        superToolTip13.Items.Add(toolTipTitleItem13);
        superToolTip13.Items.Add(toolTipItem13);
        this.barbtnStringTable.SuperTip = superToolTip13;
        this.barbtnStringTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnStringTable_ItemClick);
        this.barStaticLanguage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.barStaticLanguage.Caption = "Language:";
        this.barStaticLanguage.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barStaticLanguage.Id = 101;
        this.barStaticLanguage.Name = "barStaticLanguage";
        this.barcustomLanguage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.barcustomLanguage.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barcustomLanguage.Edit = this.repositoryItemComboBoxLanguage;
        this.barcustomLanguage.EditWidth = 150;
        this.barcustomLanguage.Id = 102;
        this.barcustomLanguage.Name = "barcustomLanguage";
        this.barcustomLanguage.EditValueChanged += new System.EventHandler(this.barcustomLanguage_EditValueChanged);
        this.repositoryItemComboBoxLanguage.AutoHeight = false;
        this.repositoryItemComboBoxLanguage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBoxLanguage.Name = "repositoryItemComboBoxLanguage";
        this.repositoryItemComboBoxLanguage.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.barbtnResetSettings.Caption = "Reset All Settings";
        this.barbtnResetSettings.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barbtnResetSettings.Id = 103;
        this.barbtnResetSettings.ImageOptions.Image = global::ValsaRio.Properties.Resources.Reset_16;
        this.barbtnResetSettings.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.Reset_32;
        this.barbtnResetSettings.Name = "barbtnResetSettings";
        this.barbtnResetSettings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.barbtnResetSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnResetSettings_ItemClick);
        this.barStaticEmpty.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
        this.barStaticEmpty.Id = 104;
        this.barStaticEmpty.Name = "barStaticEmpty";
        this.barStaticEmpty.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.barbtnComparePrograms.Caption = "Compare Programs";
        this.barbtnComparePrograms.Id = 109;
        this.barbtnComparePrograms.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barbtnComparePrograms.ImageOptions.Image")));
        this.barbtnComparePrograms.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barbtnComparePrograms.ImageOptions.LargeImage")));
        this.barbtnComparePrograms.Name = "barbtnComparePrograms";
        this.barbtnComparePrograms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnComparePrograms_ItemClick);
        this.bbiColorScheme.Caption = "Color Scheme";
        this.bbiColorScheme.Id = 110;
        this.bbiColorScheme.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiColorScheme.ImageOptions.Image")));
        this.bbiColorScheme.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiColorScheme.ImageOptions.LargeImage")));
        this.bbiColorScheme.Name = "bbiColorScheme";
        this.bbiColorScheme.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiColorScheme_ItemClick);
        this.bbiBezierSwatch.Caption = "Bezier Swatch";
        this.bbiBezierSwatch.Id = 111;
        this.bbiBezierSwatch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiBezierSwatch.ImageOptions.Image")));
        this.bbiBezierSwatch.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiBezierSwatch.ImageOptions.LargeImage")));
        this.bbiBezierSwatch.Name = "bbiBezierSwatch";
        this.bbiBezierSwatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBezierSwatch_ItemClick);
        this.barUpdate.Id = 113;
        this.barUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barUpdate.ImageOptions.Image")));
        this.barUpdate.Name = "barUpdate";
        this.barUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUpdate_ItemClick);
        this.barRevert.Caption = "Revert\r\nBuild";
        this.barRevert.Id = 114;
        this.barRevert.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barRevert.ImageOptions.LargeImage")));
        this.barRevert.Name = "barRevert";
        this.barRevert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRevert_ItemClick);
        this.barConfigIni.Caption = "Deployment Override";
        this.barConfigIni.Id = 115;
        this.barConfigIni.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.ITSDeploymentOverride;
        this.barConfigIni.Name = "barConfigIni";
        this.barConfigIni.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarConfigIni_ItemClick);
        this.ribbonPanelHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageMainClipboard,
            this.ribbonPgGrpFind,
            this.ribbonPageMainDevice,
            this.ribbonPageGroupDebug,
            this.ribbonPgGrpProgramSettings,
            this.ribbonPgGrpGlobalScripts,
            this.ribbonPgGrpPrompts,
            this.ribbonPgGrpElement,
            this.ribbonPgGrpElements,
            this.ribbonPgGrpObject,
            this.ribbonPgGrpObjects});
        this.ribbonPanelHome.Name = "ribbonPanelHome";
        this.ribbonPanelHome.Text = "Home";
        this.ribbonPageMainClipboard.ItemLinks.Add(this.barbtnClipboardPaste);
        this.ribbonPageMainClipboard.ItemLinks.Add(this.barbtnClipboardCut);
        this.ribbonPageMainClipboard.ItemLinks.Add(this.barbtnClipboardCopy);
        this.ribbonPageMainClipboard.ItemLinks.Add(this.barbtnUndo, true);
        this.ribbonPageMainClipboard.ItemLinks.Add(this.barbtnRedo);
        this.ribbonPageMainClipboard.Name = "ribbonPageMainClipboard";
        this.ribbonPageMainClipboard.ShowCaptionButton = false;
        this.ribbonPageMainClipboard.Text = "Clipboard";
        this.ribbonPgGrpFind.ItemLinks.Add(this.barbtnFind);
        this.ribbonPgGrpFind.Name = "ribbonPgGrpFind";
        this.ribbonPgGrpFind.ShowCaptionButton = false;
        this.ribbonPgGrpFind.Text = "Find";
        this.ribbonPageMainDevice.ItemLinks.Add(this.barbtnDeviceSimulate);
        this.ribbonPageMainDevice.Name = "ribbonPageMainDevice";
        this.ribbonPageMainDevice.ShowCaptionButton = false;
        this.ribbonPageMainDevice.Text = "Device";
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnRun);
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnStep);
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnClearAllBreakpoints);
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnBreak);
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnStop);
        this.ribbonPageGroupDebug.ItemLinks.Add(this.barbtnCurrentLine);
        this.ribbonPageGroupDebug.Name = "ribbonPageGroupDebug";
        this.ribbonPageGroupDebug.ShowCaptionButton = false;
        this.ribbonPageGroupDebug.Text = "Debug";
        this.ribbonPageGroupDebug.Visible = false;
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnValidationFiles);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnProgramSettings);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnConfigureReceive);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnStringTable);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnGPS);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnSupportFiles);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnPrintFiles);
        this.ribbonPgGrpProgramSettings.ItemLinks.Add(this.barbtnReports);
        this.ribbonPgGrpProgramSettings.Name = "ribbonPgGrpProgramSettings";
        this.ribbonPgGrpProgramSettings.ShowCaptionButton = false;
        this.ribbonPgGrpProgramSettings.Text = "Program";
        this.ribbonPgGrpGlobalScripts.ItemLinks.Add(this.barbtnProgramEvents);
        this.ribbonPgGrpGlobalScripts.ItemLinks.Add(this.barbtnHotKeys);
        this.ribbonPgGrpGlobalScripts.ItemLinks.Add(this.barbtnRemoteScripts);
        this.ribbonPgGrpGlobalScripts.ItemLinks.Add(this.barbtnGlobalScripts);
        this.ribbonPgGrpGlobalScripts.Name = "ribbonPgGrpGlobalScripts";
        this.ribbonPgGrpGlobalScripts.ShowCaptionButton = false;
        this.ribbonPgGrpGlobalScripts.Text = "Program Level Scripts";
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptInsertBefore);
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptInsertAfter);
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptRename);
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptMoveUp);
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptMoveDown);
        this.ribbonPgGrpPrompts.ItemLinks.Add(this.barbtnPromptRemove);
        this.ribbonPgGrpPrompts.Name = "ribbonPgGrpPrompts";
        this.ribbonPgGrpPrompts.ShowCaptionButton = false;
        this.ribbonPgGrpPrompts.Text = "Prompts";
        this.ribbonPgGrpElement.ItemLinks.Add(this.barbtnCenterHorz);
        this.ribbonPgGrpElement.ItemLinks.Add(this.barbtnCenterVert);
        this.ribbonPgGrpElement.ItemLinks.Add(this.barStaticItem1);
        this.ribbonPgGrpElement.ItemLinks.Add(this.barbtnFlowPosition);
        this.ribbonPgGrpElement.ItemLinks.Add(this.barbtnFlowLayout);
        this.ribbonPgGrpElement.ItemLinks.Add(this.barStaticItem1);
        this.ribbonPgGrpElement.Name = "ribbonPgGrpElement";
        this.ribbonPgGrpElement.ShowCaptionButton = false;
        this.ribbonPgGrpElement.Text = "Element";
        this.ribbonPgGrpElements.ItemLinks.Add(this.barBtnAlignLeft);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnAlignHorzCenter);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnSameHeight);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barBtnAlignRight);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnAlignVertCenter);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnSameWidth);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnAlignTop);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnAlignCenter);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnSameBoth);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnAlignBottom);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnSpaceEvenlyDown);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnSpaceEvenlyAcross);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnMultiFlowPrompts);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barbtnMultiFlowLayouts);
        this.ribbonPgGrpElements.ItemLinks.Add(this.barStaticItem1);
        this.ribbonPgGrpElements.Name = "ribbonPgGrpElements";
        this.ribbonPgGrpElements.ShowCaptionButton = false;
        this.ribbonPgGrpElements.Text = "Elements";
        this.ribbonPgGrpObject.ItemLinks.Add(this.barbtnCenterVert);
        this.ribbonPgGrpObject.ItemLinks.Add(this.barbtnCenterHorz);
        this.ribbonPgGrpObject.Name = "ribbonPgGrpObject";
        this.ribbonPgGrpObject.ShowCaptionButton = false;
        this.ribbonPgGrpObject.Text = "Object";
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barBtnAlignLeft);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barBtnAlignRight);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignTop);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignBottom);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignHorzCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignVertCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameHeight);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameWidth);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameBoth);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSpaceEvenlyDown);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSpaceEvenlyAcross);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barBtnAlignLeft);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barBtnAlignRight);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignTop);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignBottom);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignHorzCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignVertCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnAlignCenter);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameHeight);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameWidth);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSameBoth);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSpaceEvenlyDown);
        this.ribbonPgGrpObjects.ItemLinks.Add(this.barbtnSpaceEvenlyAcross);
        this.ribbonPgGrpObjects.Name = "ribbonPgGrpObjects";
        this.ribbonPgGrpObjects.ShowCaptionButton = false;
        this.ribbonPgGrpObjects.Text = "Objects";
        this.ribbonPanelView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSkins,
            this.ribbonPageGroupPanels});
        this.ribbonPanelView.Name = "ribbonPanelView";
        this.ribbonPanelView.Text = "View";
        this.ribbonPageGroupSkins.ItemLinks.Add(this.bargalleryItemSkin);
        this.ribbonPageGroupSkins.ItemLinks.Add(this.bbiBezierSwatch);
        this.ribbonPageGroupSkins.ItemLinks.Add(this.bbiColorScheme);
        this.ribbonPageGroupSkins.Name = "ribbonPageGroupSkins";
        this.ribbonPageGroupSkins.ShowCaptionButton = false;
        this.ribbonPageGroupSkins.Text = "Skins";
        this.ribbonPageGroupPanels.ItemLinks.Add(this.barbtnFlowchart);
        this.ribbonPageGroupPanels.ItemLinks.Add(this.barbtnScriptTree);
        this.ribbonPageGroupPanels.ItemLinks.Add(this.barbtnScriptReference);
        this.ribbonPageGroupPanels.Name = "ribbonPageGroupPanels";
        this.ribbonPageGroupPanels.ShowCaptionButton = false;
        this.ribbonPageGroupPanels.Text = "Panels";
        this.ribbonPageUtilities.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPgGrpPackage,
            this.ribbonPageGroupConfig,
            this.ribbonPageGroupErrorReporting,
            this.ribbonPageGroupInfo,
            this.ribbonPageGroupRevert});
        this.ribbonPageUtilities.Name = "ribbonPageUtilities";
        this.ribbonPageUtilities.Text = "Utilities";
        this.ribbonPgGrpPackage.ItemLinks.Add(this.barbtnBuildForDeploy);
        this.ribbonPgGrpPackage.ItemLinks.Add(this.barbtnComparePrograms);
        this.ribbonPgGrpPackage.ItemLinks.Add(this.barbtnCollectDBFields);
        this.ribbonPgGrpPackage.Name = "ribbonPgGrpPackage";
        this.ribbonPgGrpPackage.ShowCaptionButton = false;
        this.ribbonPgGrpPackage.Text = "Utilities";
        this.ribbonPageGroupConfig.ItemLinks.Add(this.barConfigIni);
        this.ribbonPageGroupConfig.Name = "ribbonPageGroupConfig";
        this.ribbonPageGroupConfig.ShowCaptionButton = false;
        this.ribbonPageGroupConfig.Text = "Configuration";
        this.ribbonPageGroupConfig.Visible = false;
        this.ribbonPageGroupErrorReporting.ItemLinks.Add(this.barCheckItemSendToBugzScout);
        this.ribbonPageGroupErrorReporting.ItemLinks.Add(this.barCheckItemShowErrorPopups);
        this.ribbonPageGroupErrorReporting.ItemLinks.Add(this.barbtnResetSettings);
        this.ribbonPageGroupErrorReporting.Name = "ribbonPageGroupErrorReporting";
        this.ribbonPageGroupErrorReporting.ShowCaptionButton = false;
        this.ribbonPageGroupErrorReporting.Text = "Diagnostics";
        this.ribbonPageGroupInfo.ItemLinks.Add(this.barButtonItemAbout);
        this.ribbonPageGroupInfo.Name = "ribbonPageGroupInfo";
        this.ribbonPageGroupInfo.ShowCaptionButton = false;
        this.ribbonPageGroupInfo.Text = "Info";
        this.ribbonPageGroupRevert.ItemLinks.Add(this.barRevert);
        this.ribbonPageGroupRevert.Name = "ribbonPageGroupRevert";
        this.ribbonPageGroupRevert.ShowCaptionButton = false;
        this.ribbonPageGroupRevert.Text = "Version";
        this.ribbonPageGroupRevert.Visible = false;
        this.ribbonStatusBar1.ItemLinks.Add(this.barStatus);
        this.ribbonStatusBar1.ItemLinks.Add(this.barStaticLanguage, true);
        this.ribbonStatusBar1.ItemLinks.Add(this.barcustomLanguage);
        this.ribbonStatusBar1.ItemLinks.Add(this.barstaticDevice, true);
        this.ribbonStatusBar1.ItemLinks.Add(this.barcustomDeviceType);
        this.ribbonStatusBar1.ItemLinks.Add(this.barStatusElementPos, true);
        this.ribbonStatusBar1.ItemLinks.Add(this.barStatusElementSize, true);
        this.ribbonStatusBar1.ItemLinks.Add(this.barUpdate);
        this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 590);
        this.ribbonStatusBar1.Name = "ribbonStatusBar1";
        this.ribbonStatusBar1.Ribbon = this.ribbonMain;
        this.ribbonStatusBar1.Size = new System.Drawing.Size(1075, 31);
        this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
        this.dockManager.Controller = this.barAndDockingController;
        this.dockManager.Form = this;
        this.dockManager.Images = this.imageListDocking;
        this.dockManager.LayoutVersion = "004";
        this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.panelContainer3,
            this.dockPanelFind});
        this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
        this.dockManager.LayoutUpgrade += new DevExpress.Utils.LayoutUpgradeEventHandler(this.dockManager_LayoutUpgrade);
        this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
        this.hideContainerRight.Controls.Add(this.dockPanelToolbox);
        this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.hideContainerRight.Location = new System.Drawing.Point(1053, 143);
        this.hideContainerRight.Name = "hideContainerRight";
        this.hideContainerRight.Size = new System.Drawing.Size(22, 447);
        this.dockPanelToolbox.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
        this.dockPanelToolbox.Appearance.Options.UseBackColor = true;
        this.dockPanelToolbox.Controls.Add(this.dockPanel1_Container);
        this.dockPanelToolbox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        this.dockPanelToolbox.FloatSize = new System.Drawing.Size(146, 248);
        this.dockPanelToolbox.ForeColor = System.Drawing.Color.Black;
        this.dockPanelToolbox.ID = new System.Guid("05ffdfb5-6d90-404e-be8d-ec33043d554b");
        this.dockPanelToolbox.ImageOptions.ImageIndex = 0;
        this.dockPanelToolbox.Location = new System.Drawing.Point(0, 0);
        this.dockPanelToolbox.Name = "dockPanelToolbox";
        this.dockPanelToolbox.Options.ShowCloseButton = false;
        this.dockPanelToolbox.OriginalSize = new System.Drawing.Size(138, 200);
        this.dockPanelToolbox.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        this.dockPanelToolbox.SavedIndex = 0;
        this.dockPanelToolbox.Size = new System.Drawing.Size(138, 306);
        this.dockPanelToolbox.Text = "Toolbox";
        this.dockPanelToolbox.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        this.dockPanel1_Container.Controls.Add(this.navBarToolbox);
        this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        this.dockPanel1_Container.Size = new System.Drawing.Size(130, 279);
        this.dockPanel1_Container.TabIndex = 0;
        this.navBarToolbox.ActiveGroup = this.navBarStatic;
        this.navBarToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.navBarToolbox.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarStatic,
            this.navBarInput});
        this.navBarToolbox.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemLabel,
            this.navBarItemImage,
            this.navBarItemTextlist,
            this.navBarItemShape,
            this.navBarItemTimer,
            this.navBarItemStatus,
            this.navBarItemKeypad,
            this.navBarItemMedia,
            this.navBarItemGPS,
            this.navBarItemDateTime,
            this.navBarItemCalendar,
            this.navBarItemImgCapture,
            this.navBarItemDigitalInk,
            this.navBarItemGrid,
            this.navBarItemMultilist,
            this.navBarItemListbox,
            this.navBarItemCombobox,
            this.navBarItemCheckbox,
            this.navBarItemRadioButton,
            this.navBarItemButton,
            this.navBarItemTextbox,
            this.navBarItemListview,
            this.navBarItemSubprompt,
            this.navBarItemGridview,
            this.navBarItemSaveOnly,
            this.navBarItemTask,
            this.navBarItemPopup});
        this.navBarToolbox.Location = new System.Drawing.Point(0, 0);
        this.navBarToolbox.Name = "navBarToolbox";
        this.navBarToolbox.OptionsNavPane.ExpandedWidth = 130;
        this.navBarToolbox.Size = new System.Drawing.Size(130, 279);
        this.navBarToolbox.TabIndex = 0;
        this.navBarToolbox.Text = "navBarControl1";
        this.navBarStatic.Caption = "Static";
        this.navBarStatic.Expanded = true;
        this.navBarStatic.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemLabel),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemImage),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTextlist),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemShape),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTimer),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemStatus),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemKeypad),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemMedia),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSubprompt),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPopup)});
        this.navBarStatic.Name = "navBarStatic";
        this.navBarItemLabel.Caption = "Label";
        this.navBarItemLabel.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.Label_16;
        this.navBarItemLabel.Name = "navBarItemLabel";
        this.navBarItemLabel.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemLabel_LinkClicked);
        this.navBarItemImage.Caption = "Image";
        this.navBarItemImage.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.Image_16;
        this.navBarItemImage.Name = "navBarItemImage";
        this.navBarItemImage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemImage_LinkClicked);
        this.navBarItemTextlist.Caption = "Textlist";
        this.navBarItemTextlist.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.TextList_16;
        this.navBarItemTextlist.Name = "navBarItemTextlist";
        this.navBarItemTextlist.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTextlist_LinkClicked);
        this.navBarItemShape.Caption = "Shape";
        this.navBarItemShape.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.Shape_16;
        this.navBarItemShape.Name = "navBarItemShape";
        this.navBarItemShape.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemShape_LinkClicked);
        this.navBarItemTimer.Caption = "Timer";
        this.navBarItemTimer.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.Timer_16;
        this.navBarItemTimer.Name = "navBarItemTimer";
        this.navBarItemTimer.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTimer_LinkClicked);
        this.navBarItemStatus.Caption = "Status";
        this.navBarItemStatus.ImageOptions.SmallImage = global::ValsaRio.Properties.Resources.Status_16;
        this.navBarItemStatus.Name = "navBarItemStatus";
    }
}
}
