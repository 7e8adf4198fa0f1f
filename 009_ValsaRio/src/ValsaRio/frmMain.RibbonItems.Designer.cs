using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ValsaRio.Properties;
namespace ValsaRio {
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm {
        private void InitializeComponentPart2() {
            #region Assemble controls & the ribbon
            //
            // barbtnPromptInsertBefore
            //
            this.barbtnPromptInsertBefore.Name = "barbtnPromptInsertBefore";
            this.barbtnPromptInsertBefore.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Insert Before", Appearance = { Image = Resources.InsertBefore_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.InsertBefore_16 } },
                                new ToolTipItem { Text = "Insert a new prompt before the currently selected prompt.", LeftIndent = 6 }
                        }
            };
            this.barbtnPromptInsertBefore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertBefore_ItemClick);

            //
            // barbtnPromptInsertAfter
            //
            this.barbtnPromptInsertAfter.Caption = "Insert After";
            this.barbtnPromptInsertAfter.Id = 22;
            this.barbtnPromptInsertAfter.ImageOptions.Image = global::ValsaRio.Properties.Resources.InsertAfter_16;
            this.barbtnPromptInsertAfter.Name = "barbtnPromptInsertAfter";
            this.barbtnPromptInsertAfter.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Insert After", Appearance = { Image = Resources.InsertAfter_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.InsertAfter_16 } },
                                new ToolTipItem { Text = "Insert a new prompt after the currently selected prompt.", LeftIndent = 6 }
                        }
            };
            this.barbtnPromptInsertAfter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertAfter_ItemClick);

            //
            // barbtnPromptMoveUp
            //
            this.barbtnPromptMoveUp.Caption = "Move Up";
            this.barbtnPromptMoveUp.Id = 23;
            this.barbtnPromptMoveUp.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveUp_16;
            this.barbtnPromptMoveUp.Name = "barbtnPromptMoveUp";
            this.barbtnPromptMoveUp.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Move Up", Appearance = { Image = Resources.MoveUp_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.MoveUp_16 } },
                                new ToolTipItem { Text = "Move the currently selected prompt up one position in the sequence.", LeftIndent = 6 }
                        }
            };
            this.barbtnPromptMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveUp_ItemClick);

            //
            // barbtnPromptMoveDown
            //
            this.barbtnPromptMoveDown.Caption = "Move Down";
            this.barbtnPromptMoveDown.Id = 24;
            this.barbtnPromptMoveDown.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveDown_16;
            this.barbtnPromptMoveDown.Name = "barbtnPromptMoveDown";
            this.barbtnPromptMoveDown.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Move Down", Appearance = { Image = Resources.MoveDown_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.MoveDown_16 } },
                                new ToolTipItem { Text = "Move the currently selected prompt down one position in the sequence.", LeftIndent = 6 }
                        }
            };
            this.barbtnPromptMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveDown_ItemClick);

            //
            // barbtnPromptRemove
            //
            this.barbtnPromptRemove.Caption = "Remove";
            this.barbtnPromptRemove.Id = 25;
            this.barbtnPromptRemove.ImageOptions.Image = global::ValsaRio.Properties.Resources.Remove_16;
            this.barbtnPromptRemove.Name = "barbtnPromptRemove";
            this.barbtnPromptRemove.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Remove", Appearance = { Image = Resources.Remove_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.Remove_16 } },
                                new ToolTipItem { Text = "Remove the currently selected prompt from the program.", LeftIndent = 6 }
                        }
            };
            this.barbtnPromptRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptRemove_ItemClick);

            //
            // barbtnDeviceSimulate
            //
            this.barbtnDeviceSimulate.Caption = "Simulate";
            this.barbtnDeviceSimulate.Description = "Simulate the program";
            this.barbtnDeviceSimulate.Id = 26;
            this.barbtnDeviceSimulate.ImageOptions.Image = global::ValsaRio.Properties.Resources.Simulator_32;
            this.barbtnDeviceSimulate.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.Simulator_32;
            this.barbtnDeviceSimulate.Name = "barbtnDeviceSimulate";
            this.barbtnDeviceSimulate.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Simulate | F5", Appearance = { Image = Resources.Simulator_32, Options = { UseImage = true } }, ImageOptions = { Image = Resources.Simulator_32 } },
                                new ToolTipItem { Text = "Run the current program in the Simulator.", LeftIndent = 6 }
                        }
            };
            this.barbtnDeviceSimulate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnDeviceSimulate_ItemClick);

            //
            // barbtnGlobalScripts
            //
            this.barbtnGlobalScripts.Caption = "Global Scripts";
            this.barbtnGlobalScripts.Id = 27;
            this.barbtnGlobalScripts.ImageOptions.Image = global::ValsaRio.Properties.Resources.GlobalScript_32;
            this.barbtnGlobalScripts.Name = "barbtnGlobalScripts";
            this.barbtnGlobalScripts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barbtnGlobalScripts.SuperTip = new SuperToolTip
            {
                Items = {
                                new ToolTipTitleItem { Text = "Global Scripts", Appearance = { Image = Resources.GlobalScript_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.GlobalScript_16 } },
                                new ToolTipItem { Text = "Edit the Global Scripts for this program.", LeftIndent = 6 }
                        }
            };
            this.barbtnGlobalScripts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnGlobalScripts_ItemClick);

            //
            // barbtnValidationFiles
            //
            this.barbtnValidationFiles.Caption = "Validation Files";
            this.barbtnValidationFiles.Id = 28;
            this.barbtnValidationFiles.ImageOptions.Image = global::ValsaRio.Properties.Resources.ValidationFiles_16;
            this.barbtnValidationFiles.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.ValidationFiles_32;
            this.barbtnValidationFiles.Name = "barbtnValidationFiles";
            this.barbtnValidationFiles.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barbtnValidationFiles.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnValidationFiles.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Validation Files", Appearance = { Image = Resources.ValidationFiles_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.ValidationFiles_16 } });
            this.barbtnValidationFiles.SuperTip.Items.Add(new ToolTipItem() { Text = "Edit the Validation Files used for this program.", LeftIndent = 6 });
            this.barbtnValidationFiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnValidationFiles_ItemClick);

            //
            // barbtnSupportFiles
            //
            this.barbtnSupportFiles.Caption = "Support Files";
            this.barbtnSupportFiles.Id = 29;
            this.barbtnSupportFiles.ImageOptions.Image = global::ValsaRio.Properties.Resources.SupportFiles_16;
            this.barbtnSupportFiles.Name = "barbtnSupportFiles";
            this.barbtnSupportFiles.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSupportFiles.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Support Files", Appearance = { Image = Resources.SupportFiles_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SupportFiles_16 } });
            this.barbtnSupportFiles.SuperTip.Items.Add(new ToolTipItem() { Text = "Edit the Support Files used by this program.", LeftIndent = 6 });
            this.barbtnSupportFiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSupportFiles_ItemClick);

            //
            // barstaticDevice
            //
            this.barstaticDevice.Alignment = BarItemLinkAlignment.Right;
            this.barstaticDevice.Caption = "Device:";
            this.barstaticDevice.Id = 37;
            this.barstaticDevice.Name = "barstaticDevice";

            //
            // barStatus
            //
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 38;
            this.barStatus.Name = "barStatus";

            //
            // barStatusElementSize
            //
            this.barStatusElementSize.Alignment = BarItemLinkAlignment.Right;
            this.barStatusElementSize.AutoSize = BarStaticItemSize.None;
            this.barStatusElementSize.Caption = "[0,0]";
            this.barStatusElementSize.Id = 39;
            this.barStatusElementSize.Name = "barStatusElementSize";
            this.barStatusElementSize.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barStatusElementSize.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Selected Element Size" });
            this.barStatusElementSize.Width = 60;

            //
            // barStatusElementPos
            //
            this.barStatusElementPos.Alignment = BarItemLinkAlignment.Right;
            this.barStatusElementPos.AutoSize = BarStaticItemSize.None;
            this.barStatusElementPos.Caption = "(0,0)";
            this.barStatusElementPos.Id = 40;
            this.barStatusElementPos.Name = "barStatusElementPos";
            this.barStatusElementPos.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barStatusElementPos.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Selected Element Position" });
            this.barStatusElementPos.Width = 60;

            //
            // barStatusGroupSize
            //
            this.barStatusGroupSize.Alignment = BarItemLinkAlignment.Right;
            this.barStatusGroupSize.Id = 41;
            this.barStatusGroupSize.Name = "barStatusGroupSize";

            //
            // barGroupPosition
            //
            this.barGroupPosition.Alignment = BarItemLinkAlignment.Right;
            this.barGroupPosition.Id = 42;
            this.barGroupPosition.Name = "barGroupPosition";

            //
            // barbtnCenterHorz
            //
            this.barbtnCenterHorz.Caption = "Center Horizontal";
            this.barbtnCenterHorz.Id = 43;
            this.barbtnCenterHorz.ImageOptions.Image = global::ValsaRio.Properties.Resources.CenterHorz_16;
            this.barbtnCenterHorz.Name = "barbtnCenterHorz";
            this.barbtnCenterHorz.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnCenterHorz.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Center Horizontal", Appearance = { Image = Resources.CenterHorz_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.CenterHorz_16 } });
            this.barbtnCenterHorz.SuperTip.Items.Add(new ToolTipItem() { Text = "Center this element (left-to-right) on the prompt.", LeftIndent = 6 });
            this.barbtnCenterHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnCenterHorz_ItemClick);

            //
            // barbtnCenterVert
            //
            this.barbtnCenterVert.Caption = "Center Vertical";
            this.barbtnCenterVert.Id = 44;
            this.barbtnCenterVert.ImageOptions.Image = global::ValsaRio.Properties.Resources.CenterVert_16;
            this.barbtnCenterVert.Name = "barbtnCenterVert";
            this.barbtnCenterVert.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnCenterVert.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Center Verical", Appearance = { Image = Resources.CenterVert_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.CenterVert_16 } });
            this.barbtnCenterVert.SuperTip.Items.Add(new ToolTipItem() { Text = "Center this element (top to bottom) on the prompt.", LeftIndent = 6 });
            this.barbtnCenterVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnCenterVert_ItemClick);

            //
            // barbtnFlowPosition
            //
            this.barbtnFlowPosition.Caption = "Flow to Prompts";
            this.barbtnFlowPosition.Id = 45;
            this.barbtnFlowPosition.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowPosition_16;
            this.barbtnFlowPosition.Name = "barbtnFlowPosition";
            this.barbtnFlowPosition.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnFlowPosition.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Flow to Prompts", Appearance = { Image = Resources.FlowPosition_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.FlowPosition_16 } });
            this.barbtnFlowPosition.SuperTip.Items.Add(new ToolTipItem() { Text = "Apply the size and position of this element to the elements with the same name on all other prompts.", LeftIndent = 6 });
            this.barbtnFlowPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnFlowPosition_ItemClick);

            //
            // barBtnAlignLeft
            //
            this.barBtnAlignLeft.Id = 47;
            this.barBtnAlignLeft.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignLeft_16;
            this.barBtnAlignLeft.Name = "barBtnAlignLeft";
            this.barBtnAlignLeft.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barBtnAlignLeft.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Left", Appearance = { Image = Resources.AlignLeft_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignLeft_16 } });
            this.barBtnAlignLeft.SuperTip.Items.Add(new ToolTipItem() { Text = "Align all of the selected elements to the left edge of the primary element.", LeftIndent = 6 });
            this.barBtnAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAlignLeft_ItemClick);

            //
            // barBtnAlignRight
            //
            this.barBtnAlignRight.Id = 48;
            this.barBtnAlignRight.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignRight_16;
            this.barBtnAlignRight.Name = "barBtnAlignRight";
            this.barBtnAlignRight.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barBtnAlignRight.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Right", Appearance = { Image = Resources.AlignRight_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignRight_16 } });
            this.barBtnAlignRight.SuperTip.Items.Add(new ToolTipItem() { Text = "Align all of the selected elements to the right edge of the primary element.", LeftIndent = 6 });
            this.barBtnAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAlignRight_ItemClick);

            //
            // barbtnAlignTop
            //
            this.barbtnAlignTop.Id = 49;
            this.barbtnAlignTop.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignTop_16;
            this.barbtnAlignTop.Name = "barbtnAlignTop";
            this.barbtnAlignTop.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnAlignTop.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Top", Appearance = { Image = Resources.AlignTop_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignTop_16 } });
            this.barbtnAlignTop.SuperTip.Items.Add(new ToolTipItem() { Text = "Align all of the selected elements to the top edge of the primary element.", LeftIndent = 6 });
            this.barbtnAlignTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAlignTop_ItemClick);

            //
            // barbtnAlignBottom
            //
            this.barbtnAlignBottom.Id = 50;
            this.barbtnAlignBottom.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignBottom_16;
            this.barbtnAlignBottom.Name = "barbtnAlignBottom";
            this.barbtnAlignBottom.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnAlignBottom.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Bottom", Appearance = { Image = Resources.AlignBottom_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignBottom_16 } });
            this.barbtnAlignBottom.SuperTip.Items.Add(new ToolTipItem() { Text = "Align all of the selected elements to the bottom edge of the primary element.", LeftIndent = 6 });
            this.barbtnAlignBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAlignBottom_ItemClick);

            //
            // barbtnAlignHorzCenter
            //
            this.barbtnAlignHorzCenter.Id = 51;
            this.barbtnAlignHorzCenter.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignHorzCenter_16;
            this.barbtnAlignHorzCenter.Name = "barbtnAlignHorzCenter";
            this.barbtnAlignHorzCenter.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnAlignHorzCenter.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Horizontal Center", Appearance = { Image = Resources.AlignHorzCenter_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignHorzCenter_16 } });
            this.barbtnAlignHorzCenter.SuperTip.Items.Add(new ToolTipItem() { Text = "Horizontally center all of the selected elements to the center of the primary element.", LeftIndent = 6 });
            this.barbtnAlignHorzCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAlignHorzCenter_ItemClick);

            //
            // barbtnAlignVertCenter
            //
            this.barbtnAlignVertCenter.Id = 52;
            this.barbtnAlignVertCenter.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignVertCenter_16;
            this.barbtnAlignVertCenter.Name = "barbtnAlignVertCenter";
            this.barbtnAlignVertCenter.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnAlignVertCenter.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Vertical Center", Appearance = { Image = Resources.AlignVertCenter_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignVertCenter_16 } });
            this.barbtnAlignVertCenter.SuperTip.Items.Add(new ToolTipItem() { Text = "Vertically center all of the selected elements to the center of the primary element.", LeftIndent = 6 });
            this.barbtnAlignVertCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAlignVertCenter_ItemClick);

            //
            // barbtnAlignCenter
            //
            this.barbtnAlignCenter.Id = 53;
            this.barbtnAlignCenter.ImageOptions.Image = global::ValsaRio.Properties.Resources.AlignCenter_16;
            this.barbtnAlignCenter.Name = "barbtnAlignCenter";
            this.barbtnAlignCenter.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnAlignCenter.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Align Center", Appearance = { Image = Resources.AlignCenter_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.AlignCenter_16 } });
            this.barbtnAlignCenter.SuperTip.Items.Add(new ToolTipItem() { Text = "Center all of the selected elements both horizontally and vertically to the center of the primary element.", LeftIndent = 6 });
            this.barbtnAlignCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAlignCenter_ItemClick);

            //
            // barbtnSameHeight
            //
            this.barbtnSameHeight.Id = 54;
            this.barbtnSameHeight.ImageOptions.Image = global::ValsaRio.Properties.Resources.SameHeight_16;
            this.barbtnSameHeight.Name = "barbtnSameHeight";
            this.barbtnSameHeight.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSameHeight.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Same Height", Appearance = { Image = Resources.SameHeight_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SameHeight_16 } });
            this.barbtnSameHeight.SuperTip.Items.Add(new ToolTipItem() { Text = "Set the height of all selected elements to match the height of the primary element.", LeftIndent = 6 });
            this.barbtnSameHeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSameHeight_ItemClick);

            //
            // barbtnSameWidth
            //
            this.barbtnSameWidth.Id = 55;
            this.barbtnSameWidth.ImageOptions.Image = global::ValsaRio.Properties.Resources.SameWidth_16;
            this.barbtnSameWidth.Name = "barbtnSameWidth";
            this.barbtnSameWidth.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSameWidth.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Same Width", Appearance = { Image = Resources.SameWidth_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SameWidth_16 } });
            this.barbtnSameWidth.SuperTip.Items.Add(new ToolTipItem() { Text = "Set the width of all selected elements to match the width of the primary element.", LeftIndent = 6 });
            this.barbtnSameWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSameWidth_ItemClick);

            //
            // barbtnSameBoth
            //
            this.barbtnSameBoth.Id = 56;
            this.barbtnSameBoth.ImageOptions.Image = global::ValsaRio.Properties.Resources.SameBoth_16;
            this.barbtnSameBoth.Name = "barbtnSameBoth";
            this.barbtnSameBoth.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSameBoth.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Same Both", Appearance = { Image = Resources.SameBoth_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SameBoth_16 } });
            this.barbtnSameBoth.SuperTip.Items.Add(new ToolTipItem() { Text = "Set the height and width of all selected elements to match the height and width of the primary element.", LeftIndent = 6 });
            this.barbtnSameBoth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSameBoth_ItemClick);

            //
            // barbtnSpaceEvenlyDown
            //
            this.barbtnSpaceEvenlyDown.Id = 57;
            this.barbtnSpaceEvenlyDown.ImageOptions.Image = global::ValsaRio.Properties.Resources.SpaceEvenlyDown_16;
            this.barbtnSpaceEvenlyDown.Name = "barbtnSpaceEvenlyDown";
            this.barbtnSpaceEvenlyDown.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSpaceEvenlyDown.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Space Evenly Down", Appearance = { Image = Resources.SpaceEvenlyDown_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SpaceEvenlyDown_16 } });
            this.barbtnSpaceEvenlyDown.SuperTip.Items.Add(new ToolTipItem() { Text = "Move the selected elements up or down to make the space between them equal.", LeftIndent = 6 });
            this.barbtnSpaceEvenlyDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSpaceEvenlyDown_ItemClick);

            //
            // barbtnSpaceEvenlyAcross
            //
            this.barbtnSpaceEvenlyAcross.Id = 58;
            this.barbtnSpaceEvenlyAcross.ImageOptions.Image = global::ValsaRio.Properties.Resources.SpaceEvenlyAcross_16;
            this.barbtnSpaceEvenlyAcross.Name = "barbtnSpaceEvenlyAcross";
            this.barbtnSpaceEvenlyAcross.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnSpaceEvenlyAcross.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Space Evenly Across", Appearance = { Image = Resources.SpaceEvenlyAcross_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.SpaceEvenlyAcross_16 } });
            this.barbtnSpaceEvenlyAcross.SuperTip.Items.Add(new ToolTipItem() { Text = "Move the selected elements left or right to make the space between them equal.", LeftIndent = 6 });
            this.barbtnSpaceEvenlyAcross.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSpaceEvenlyAcross_ItemClick);

            //
            // barButtonItemAbout
            //
            this.barButtonItemAbout.Caption = "About";
            this.barButtonItemAbout.Id = 59;
            this.barButtonItemAbout.ImageOptions.LargeImage = global::ValsaRio.Properties.Resources.About_32;
            this.barButtonItemAbout.Name = "barButtonItemAbout";
            this.barButtonItemAbout.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barButtonItemAbout.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "About PriroVo", Appearance = { Image = Resources.About_32, Options = { UseImage = true } }, ImageOptions = { Image = Resources.About_32 } });
            this.barButtonItemAbout.SuperTip.Items.Add(new ToolTipItem() { Text = "View version and copyright information about this program.", LeftIndent = 6 });
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);

            //
            // barCheckItemSendToBugzScout
            //
            this.barCheckItemSendToBugzScout.Caption = "Automatically send error reports";
            this.barCheckItemSendToBugzScout.Id = 60;
            this.barCheckItemSendToBugzScout.ImageOptions.Image = global::ValsaRio.Properties.Resources.ErrorSendReport_16;
            this.barCheckItemSendToBugzScout.Name = "barCheckItemSendToBugzScout";
            this.barCheckItemSendToBugzScout.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barCheckItemSendToBugzScout.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Automatically Send Error Reports", Appearance = { Image = Resources.ErrorSendReport_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.ErrorSendReport_16 } });
            this.barCheckItemSendToBugzScout.SuperTip.Items.Add(new ToolTipItem() { Text = "Help improve this software by automatically sending error reports in the event of a software crash.  No personally identifiable information is sent in the error report.", LeftIndent = 6 });
            this.barCheckItemSendToBugzScout.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSendToBugzScout_CheckedChanged);

            //
            // barCheckItemShowErrorPopups
            //
            this.barCheckItemShowErrorPopups.Caption = "Show error popups";
            this.barCheckItemShowErrorPopups.Id = 61;
            this.barCheckItemShowErrorPopups.ImageOptions.Image = global::ValsaRio.Properties.Resources.ErrorShowPopup_16;
            this.barCheckItemShowErrorPopups.Name = "barCheckItemShowErrorPopups";
            this.barCheckItemShowErrorPopups.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barCheckItemShowErrorPopups.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Show Error Popups", Appearance = { Image = Resources.ErrorShowPopup_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.ErrorShowPopup_16 } });
            this.barCheckItemShowErrorPopups.SuperTip.Items.Add(new ToolTipItem() { Text = "Select to show a popup message with error details in the event of a software crash.  This is a diagnostic mode and does not normally need to be enabled.", LeftIndent = 6 });
            this.barCheckItemShowErrorPopups.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemShowErrorPopups_CheckedChanged);

            //
            // barbtnFlowLayout
            //
            this.barbtnFlowLayout.Caption = "Flow to Layouts";
            this.barbtnFlowLayout.Id = 62;
            this.barbtnFlowLayout.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowLayout_16;
            this.barbtnFlowLayout.Name = "barbtnFlowLayout";
            this.barbtnFlowLayout.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnFlowLayout.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Flow to Layouts", Appearance = { Image = Resources.FlowLayout_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.FlowLayout_16 } });
            this.barbtnFlowLayout.SuperTip.Items.Add(new ToolTipItem() { Text = "Apply the size and position of this element to the other layouts on this prompt.", LeftIndent = 6 });
            this.barbtnFlowLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnFlowLayout_ItemClick);

            //
            // barStaticItem1
            //
            this.barStaticItem1.Id = 63;
            this.barStaticItem1.Name = "barStaticItem1";

            //
            // barbtnMultiFlowPrompts
            //
            this.barbtnMultiFlowPrompts.Id = 64;
            this.barbtnMultiFlowPrompts.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowPosition_16;
            this.barbtnMultiFlowPrompts.Name = "barbtnMultiFlowPrompts";
            this.barbtnMultiFlowPrompts.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnMultiFlowPrompts.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Flow to Prompts", Appearance = { Image = Resources.FlowPosition_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.FlowPosition_16 } });
            this.barbtnMultiFlowPrompts.SuperTip.Items.Add(new ToolTipItem() { Text = "Apply the size and position of these elements to the elements with the same name on all other prompts.", LeftIndent = 6 });
            this.barbtnMultiFlowPrompts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnMultiFlowPrompts_ItemClick);

            //
            // barbtnMultiFlowLayouts
            //
            this.barbtnMultiFlowLayouts.Id = 65;
            this.barbtnMultiFlowLayouts.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowLayout_16;
            this.barbtnMultiFlowLayouts.Name = "barbtnMultiFlowLayouts";
            this.barbtnMultiFlowLayouts.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnMultiFlowLayouts.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Flow to Layouts", Appearance = { Image = Resources.FlowLayout_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.FlowLayout_16 } });
            this.barbtnMultiFlowLayouts.SuperTip.Items.Add(new ToolTipItem() { Text = "Apply the size and position of these elements to the other layouts on this prompt.", LeftIndent = 6 });
            this.barbtnMultiFlowLayouts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnMultiFlowLayouts_ItemClick);

            //
            // barbtnUndo
            //
            this.barbtnUndo.Caption = "Undo";
            this.barbtnUndo.Id = 66;
            this.barbtnUndo.ImageOptions.Image = global::ValsaRio.Properties.Resources.Undo_16;
            this.barbtnUndo.Name = "barbtnUndo";
            this.barbtnUndo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnUndo.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Undo", Appearance = { Image = Resources.Undo_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.Undo_16 } });
            this.barbtnUndo.SuperTip.Items.Add(new ToolTipItem() { Text = "Undo the previous action", LeftIndent = 6 });
            this.barbtnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnUndo_ItemClick);

            //
            // barbtnRedo
            //
            this.barbtnRedo.Caption = "Redo";
            this.barbtnRedo.Id = 67;
            this.barbtnRedo.ImageOptions.Image = global::ValsaRio.Properties.Resources.Redo_16;
            this.barbtnRedo.Name = "barbtnRedo";
            this.barbtnRedo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.barbtnRedo.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "Redo", Appearance = { Image = Resources.Redo_16, Options = { UseImage = true } }, ImageOptions = { Image = Resources.Redo_16 } });
            this.barbtnRedo.SuperTip.Items.Add(new ToolTipItem() { Text = "Redo the previous action", LeftIndent = 6 });
            this.barbtnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnRedo_ItemClick);

            //
            // barbtnFlowchart
            //
            this.barbtnFlowchart.Caption = "Flowchart";
            this.barbtnFlowchart.Id = 70;
            this.barbtnFlowchart.ImageOptions.Image = global::ValsaRio.Properties.Resources.Flowchart_16;
            this.barbtnFlowchart.Name = "barbtnFlowchart";
            #endregion
        }
    }
}
