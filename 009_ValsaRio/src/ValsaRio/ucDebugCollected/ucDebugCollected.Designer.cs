using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using EvneNex;
using ValsaRio.Properties;

namespace ValsaRio.ucDebugCollected
{
    partial class ucDebugCollected : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList tlCollected;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemDownloadMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemFileType;
        private System.Windows.Forms.ImageList ilTree;
        private DevExpress.XtraEditors.SimpleButton btnExportToCSV;
        private DevExpress.XtraEditors.SimpleButton btnImportFromCSV;

        private string _CSVDelimeter = ",";
        private string _CSVQualifier = "\"";

        private int GetImageIndexForElementType(EvneNex.Elements.ITElement.ElementTypes eElementType)
        {
            int iImageIndex = -1;
            switch (eElementType) {
                case EvneNex.Elements.ITElement.ElementTypes.Text:
                    iImageIndex = 11;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Image:
                    iImageIndex = 12;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.TextList:
                    iImageIndex = 13;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Shape:
                    iImageIndex = 14;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Timer:
                    iImageIndex = 15;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.StatusIndicator:
                    iImageIndex = 16;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Numberpad:
                    iImageIndex = 17;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Media:
                    iImageIndex = 18;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.TextBox:
                    iImageIndex = 21;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ActionButton:
                    iImageIndex = 22;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.RadioButton:
                    iImageIndex = 23;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.CheckBox:
                    iImageIndex = 24;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ComboBox:
                    iImageIndex = 25;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ListBox:
                    iImageIndex = 26;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.MultiList:
                    iImageIndex = 27;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Grid:
                    iImageIndex = 28;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.DigitalInk:
                    iImageIndex = 29;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ImageCapture:
                    iImageIndex = 30;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.MonthCalendar:
                    iImageIndex = 31;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.DateTimePicker:
                    iImageIndex = 32;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.GPSLocation:
                    iImageIndex = 33;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Listview:
                    iImageIndex = 34;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Subprompt:
                    iImageIndex = 35;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Gridview:
                    iImageIndex = 36;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.SaveOnly:
                    iImageIndex = 37;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.BackgroundTask:
                    iImageIndex = 38;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Popup:
                    iImageIndex = 39;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.AudioCapture:
                    break;
                default:
                    break;
            }
            return iImageIndex;
        }

        private int GetImageIndexForElement(EvneNex.Elements.ITElement el)
        {
            return GetImageIndexForElementType(el.ElementType);
        }

        public ucDebugCollected()
        {

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public void Initialize(EvneNex.ITProgramCore Program)
        {

            try {
                _Program = Program;
            } catch (Exception ex) {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private delegate void UpdateCollectedPromptDelegate(string prompt);
        public void UpdateCollected(string prompt)
        {

            try {
                if (this.InvokeRequired) {
                    base.Invoke(new ucDebugCollected.UpdateCollectedPromptDelegate(UpdateCollected), new object[] { prompt });
                } else {
                    string sResponse = "";

                    tlCollected.BeginUnboundLoad();

                    // look through by prompt, to only update responses within the specified prompt, for efficiency's sake
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode NodeForPrompt in tlCollected.Nodes) {
                        if (NodeForPrompt.GetDisplayText(0) == prompt)  {
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode NodeForElement in NodeForPrompt.Nodes) {
                                _Program.GetResponse(prompt + "." + ((NodeEditing)NodeForElement.Tag).Element, ref sResponse);
                                NodeForElement.SetValue(1, sResponse);
                            }
                        }
                    }

                    tlCollected.EndUnboundLoad();
                }
            } catch (Exception) {
                tlCollected.EndUnboundLoad();
            }
        }

        private delegate void UpdateCollectedDelegate(string prompt, string element, string value);
        public void UpdateCollected(string prompt, string element, string value)
        {

            try {
                if (this.InvokeRequired) {
                    base.Invoke(new ucDebugCollected.UpdateCollectedDelegate(UpdateCollected), new object[] { prompt, element, value });
                } else {
                    tlCollected.BeginUnboundLoad();

                    // look through by prompt, to only update responses within the specified prompt, for efficiency's sake
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode NodeForPrompt in tlCollected.Nodes) {
                        if (NodeForPrompt.GetDisplayText(0) == prompt) {
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode NodeForElement in NodeForPrompt.Nodes) {
                                if (((NodeEditing)NodeForElement.Tag).Element == element)  {
                                    NodeForElement.SetValue(1, value);
                                }
                            }
                        }
                    }

                    tlCollected.EndUnboundLoad();
                }
            } catch (Exception) {
                tlCollected.EndUnboundLoad();
            }
        }

        public delegate void LoadCollectedDelegate();
        public void LoadCollected()
        {

            try {
                if (this.InvokeRequired) {
                    base.Invoke(new ucDebugCollected.LoadCollectedDelegate(LoadCollected), new object[] { });
                } else {
                    string sResponse = "";
                    var lstExpanded = new System.Collections.Generic.List<string>();
                    bool bExpand;
                    NodeEditing newNodeEdit;

                    //Remember the nodes that were expanded before
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlCollected.Nodes) {
                        if (node.Expanded) {
                            lstExpanded.Add(node.GetDisplayText(0));
                        }
                    }

                    bExpand = false;
                    if (tlCollected.Nodes.Count == 0) {
                        bExpand = true;
                    }

                    tlCollected.BeginUnboundLoad();
                    tlCollected.Nodes.Clear();

                    foreach (EvneNex.Prompts.ITPrompt p in _Program.listPrompts) {
                        if (!p.DoNotStore.DesignValue) {
                            DevExpress.XtraTreeList.Nodes.TreeListNode PromptNode = null;

                            if (p is EvneNex.Prompts.ITMultiPrompt) {
                                foreach (object o in ((EvneNex.Prompts.ITMultiPrompt)p).listElements) {
                                    if (o is EvneNex.Elements.ITInput) {
                                        if (!((EvneNex.Elements.ITInput)o).DoNotStore.DesignValue) {
                                            if (PromptNode == null) {
                                                //add the prompt as a collapsible node
                                                PromptNode = tlCollected.AppendNode(new object[] { ((EvneNex.Prompts.ITMultiPrompt)p).PromptName.DesignValue, "" }, null);
                                                PromptNode.StateImageIndex = 1;
                                                PromptNode.Tag = null;
                                            }
                                            newNodeEdit = new NodeEditing(NodeTypes.TextField, ((EvneNex.Prompts.ITMultiPrompt)p).PromptName.DesignValue, ((EvneNex.Elements.ITInput)o).ElementName.DesignValue);

                                            _Program.GetResponse(((EvneNex.Prompts.ITMultiPrompt)p).PromptName.DesignValue + "." + ((EvneNex.Elements.ITInput)o).ElementName.DesignValue, ref sResponse);
                                            DevExpress.XtraTreeList.Nodes.TreeListNode elementNode = tlCollected.AppendNode(new object[] { ((EvneNex.Prompts.ITMultiPrompt)p).PromptName.DesignValue + "." + ((EvneNex.Elements.ITInput)o).ElementName.DesignValue, sResponse }, PromptNode);
                                            elementNode.StateImageIndex = GetImageIndexForElement((EvneNex.Elements.ITElement)((EvneNex.Elements.ITInput)o));
                                            elementNode.Tag = newNodeEdit;
                                        }
                                    }
                                }

                                if (PromptNode != null) {
                                    //expand the sub nodes if they were expanded when last updated
                                    if (lstExpanded.Contains(((EvneNex.Prompts.ITMultiPrompt)p).PromptName.DesignValue)) {
                                        PromptNode.Expand();
                                    }
                                }
                            }
                        }
                    }

                    tlCollected.EndUnboundLoad();

                    if (bExpand) {
                        tlCollected.ExpandAll();
                    }
                }
            } catch (Exception) {
            }
        }

        private void tlCollected_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            //if the value has altered for a field, pass it on to the simulator right away
            if (e.Node.Tag is NodeEditing) {
                GlobalCore.MainForm.SimulatorSetResponse(((NodeEditing)e.Node.Tag).Prompt + "." + ((NodeEditing)e.Node.Tag).Element, e.Value.ToString());
            }
            if (e.Node.NextNode != null) {
                e.Node.NextNode.Selected = true; // Activate the next node for cleaner navigation
            }
        }

        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            try {
                using (XtraSaveFileDialog dlg = new XtraSaveFileDialog()) {
                    dlg.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.List;
                    dlg.CheckPathExists = true;
                    dlg.Filter = Resources.CSVImportExport_Filter;
                    dlg.OverwritePrompt = true;
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        GlobalCore.MainForm.SimulatorPersistState(dlg.FileName);
                    }
                }
            } catch (Exception ex) {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void btnImportFromCSV_Click(object sender, EventArgs e)
        {
            try {
                using (XtraOpenFileDialog dlg = new XtraOpenFileDialog()) {
                    dlg.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.List;
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = true;
                    dlg.Filter = Resources.CSVImportExport_Filter;
                    dlg.Multiselect = false;
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        GlobalCore.MainForm.SimulatorRestoreState(dlg.FileName);
                    }
                }

                LoadCollected();
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null) {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScriptListUpdated("");
                }

                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null) {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScriptTableUpdated("");
                }
            } catch (Exception ex) {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private string QualifyText(string strSource)
        {
            bool bQualify = false;
            string strResult = strSource;

            try {
                if (strSource.Contains(_CSVQualifier)) {
                    strSource = strSource.Replace(_CSVQualifier, _CSVQualifier + _CSVQualifier);
                    bQualify = true;
                }

                if (strSource.Contains(_CSVDelimeter)) {
                    bQualify = true;
                }

                if (bQualify) {
                    strResult = _CSVQualifier + strSource + _CSVQualifier;
                }

            } catch {
            }

            return strResult;
        }

        // Define the regular expression for CSV fields.
        protected string[] SplitRow(string row)
        {
            Regex CSVParser = new Regex(_CSVDelimeter + "(?=(?:[^" + _CSVQualifier + "]*" + _CSVQualifier + "[^" + _CSVQualifier + "]*" + _CSVQualifier + ")*(?![^" + _CSVQualifier + "]*" + _CSVQualifier + "))");

            string[] fields = CSVParser.Split(row);
            // Trim out the quotes.
            for (int i = 0; i < fields.Length; i++) {
                fields[i] = fields[i].Trim().Trim(_CSVQualifier.ToCharArray());
                fields[i] = fields[i].Replace(_CSVQualifier + _CSVQualifier, _CSVQualifier);
            }
            return fields;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDebugCollected));
            this.tlCollected = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemDownloadMode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemFileType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.btnExportToCSV = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportFromCSV = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tlCollected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDownloadMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFileType)).BeginInit();
            this.SuspendLayout();
            // 
            // tlCollected
            // 
            this.tlCollected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlCollected.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tlCollected.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlCollected.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tlCollected.Appearance.Row.Options.UseFont = true;
            this.tlCollected.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colValue});
            this.tlCollected.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlCollected.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tlCollected.Location = new System.Drawing.Point(0, 0);
            this.tlCollected.Name = "tlCollected";
            this.tlCollected.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemDownloadMode,
            this.repositoryItemFileType});
            this.tlCollected.Size = new System.Drawing.Size(453, 258);
            this.tlCollected.StateImageList = this.ilTree;
            this.tlCollected.TabIndex = 6;
            this.tlCollected.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlCollected_CellValueChanged);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 33;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 229;
            // 
            // colValue
            // 
            this.colValue.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colValue.AppearanceHeader.Options.UseFont = true;
            this.colValue.Caption = "Value";
            this.colValue.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 226;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemDownloadMode
            // 
            this.repositoryItemDownloadMode.AutoHeight = false;
            this.repositoryItemDownloadMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDownloadMode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DownloadText", "Download Mode")});
            this.repositoryItemDownloadMode.Name = "repositoryItemDownloadMode";
            // 
            // repositoryItemFileType
            // 
            this.repositoryItemFileType.AutoHeight = false;
            this.repositoryItemFileType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFileType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FileTypeText", "File Type")});
            this.repositoryItemFileType.Name = "repositoryItemFileType";
            // 
            // ilTree
            // 
            this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
            this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTree.Images.SetKeyName(0, "Device_16.png");
            this.ilTree.Images.SetKeyName(1, "Prompt_16.png");
            this.ilTree.Images.SetKeyName(2, "GlobalScripts_16.png");
            this.ilTree.Images.SetKeyName(3, "RemoteScript_16.png");
            this.ilTree.Images.SetKeyName(4, "HotkeyScripts_16.png");
            this.ilTree.Images.SetKeyName(5, "Script_16.png");
            this.ilTree.Images.SetKeyName(6, "PropertiesHS.png");
            this.ilTree.Images.SetKeyName(7, "scripts_16x16.png");
            this.ilTree.Images.SetKeyName(8, "Blank_16.png");
            this.ilTree.Images.SetKeyName(9, "Blank_16.png");
            this.ilTree.Images.SetKeyName(10, "Blank_16.png");
            this.ilTree.Images.SetKeyName(11, "Label_16.png");
            this.ilTree.Images.SetKeyName(12, "Image_16.png");
            this.ilTree.Images.SetKeyName(13, "TextList_16.png");
            this.ilTree.Images.SetKeyName(14, "Shape_16.png");
            this.ilTree.Images.SetKeyName(15, "Timer_16.png");
            this.ilTree.Images.SetKeyName(16, "Status_16.png");
            this.ilTree.Images.SetKeyName(17, "Keypad_16.png");
            this.ilTree.Images.SetKeyName(18, "Media_16.png");
            this.ilTree.Images.SetKeyName(19, "Blank_16.png");
            this.ilTree.Images.SetKeyName(20, "Blank_16.png");
            this.ilTree.Images.SetKeyName(21, "Textbox_16.png");
            this.ilTree.Images.SetKeyName(22, "Button_16.png");
            this.ilTree.Images.SetKeyName(23, "RadioButton_16.png");
            this.ilTree.Images.SetKeyName(24, "CheckBox_16.png");
            this.ilTree.Images.SetKeyName(25, "ComboBox_16.png");
            this.ilTree.Images.SetKeyName(26, "ListBox_16.png");
            this.ilTree.Images.SetKeyName(27, "MultiList_16.png");
            this.ilTree.Images.SetKeyName(28, "Grid_16.png");
            this.ilTree.Images.SetKeyName(29, "DigitalInk_16.png");
            this.ilTree.Images.SetKeyName(30, "ImgCapture_16.png");
            this.ilTree.Images.SetKeyName(31, "Calendar_16.png");
            this.ilTree.Images.SetKeyName(32, "DateTime_16.png");
            this.ilTree.Images.SetKeyName(33, "Location_16.png");
            this.ilTree.Images.SetKeyName(34, "Listview_16.png");
            this.ilTree.Images.SetKeyName(35, "Subprompt_16.png");
            this.ilTree.Images.SetKeyName(36, "GridView_16.png");
            this.ilTree.Images.SetKeyName(37, "SaveOnly_16.png");
            this.ilTree.Images.SetKeyName(38, "Task_16.png");
            this.ilTree.Images.SetKeyName(39, "Popup_16.png");
            // 
            // btnExportToCSV
            // 
            this.btnExportToCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnExportToCSV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToCSV.ImageOptions.Image")));
            this.btnExportToCSV.Location = new System.Drawing.Point(3, 261);
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.Size = new System.Drawing.Size(105, 23);
            this.btnExportToCSV.TabIndex = 24;
            this.btnExportToCSV.Text = "Save State";
            this.btnExportToCSV.Click += new System.EventHandler(this.btnExportToCSV_Click);
            // 
            // btnImportFromCSV
            // 
            this.btnImportFromCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnImportFromCSV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFromCSV.ImageOptions.Image")));
            this.btnImportFromCSV.Location = new System.Drawing.Point(114, 261);
            this.btnImportFromCSV.Name = "btnImportFromCSV";
            this.btnImportFromCSV.Size = new System.Drawing.Size(112, 23);
            this.btnImportFromCSV.TabIndex = 25;
            this.btnImportFromCSV.Text = "Load State";
            this.btnImportFromCSV.Click += new System.EventHandler(this.btnImportFromCSV_Click);
            // 
            // ucDebugCollected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnImportFromCSV);
            this.Controls.Add(this.btnExportToCSV);
            this.Controls.Add(this.tlCollected);
            this.Name = "ucDebugCollected";
            this.Size = new System.Drawing.Size(453, 287);
            ((System.ComponentModel.ISupportInitialize)(this.tlCollected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDownloadMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFileType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
