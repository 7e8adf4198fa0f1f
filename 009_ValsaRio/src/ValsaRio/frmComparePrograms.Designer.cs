namespace ValsaRio
{
    partial class frmComparePrograms
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComparePrograms));
            this.gcGrid = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPrompt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScript1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riMemo1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScript2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riMemo2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbProgram1 = new DevExpress.XtraEditors.LabelControl();
            this.lbProgram2 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportPDF = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportHTML = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcGrid
            // 
            this.gcGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcGrid.Location = new System.Drawing.Point(12, 50);
            this.gcGrid.MainView = this.gvData;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riMemo1,
            this.riMemo2});
            this.gcGrid.Size = new System.Drawing.Size(453, 237);
            this.gcGrid.TabIndex = 1;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPrompt,
            this.colElement,
            this.colSetting,
            this.colValue1,
            this.colScript1,
            this.colValue2,
            this.colScript2});
            this.gvData.GridControl = this.gcGrid;
            this.gvData.Name = "gvData";
            this.gvData.OptionsCustomization.AllowFilter = false;
            this.gvData.OptionsCustomization.AllowGroup = false;
            this.gvData.OptionsMenu.EnableColumnMenu = false;
            this.gvData.OptionsMenu.EnableFooterMenu = false;
            this.gvData.OptionsPrint.AllowMultilineHeaders = true;
            this.gvData.OptionsPrint.AutoWidth = false;
            this.gvData.OptionsPrint.RtfPageFooter = resources.GetString("gvData.OptionsPrint.RtfPageFooter");
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvData_RowCellStyle);
            this.gvData.DoubleClick += new System.EventHandler(this.gvData_DoubleClick);
            // 
            // colPrompt
            // 
            this.colPrompt.Caption = "Prompt";
            this.colPrompt.FieldName = "fldPrompt";
            this.colPrompt.Name = "colPrompt";
            this.colPrompt.OptionsColumn.AllowEdit = false;
            this.colPrompt.OptionsColumn.ReadOnly = true;
            this.colPrompt.Visible = true;
            this.colPrompt.VisibleIndex = 0;
            // 
            // colElement
            // 
            this.colElement.Caption = "Element";
            this.colElement.FieldName = "fldElement";
            this.colElement.Name = "colElement";
            this.colElement.OptionsColumn.AllowEdit = false;
            this.colElement.OptionsColumn.ReadOnly = true;
            this.colElement.Visible = true;
            this.colElement.VisibleIndex = 1;
            // 
            // colSetting
            // 
            this.colSetting.Caption = "Setting";
            this.colSetting.FieldName = "fldSetting";
            this.colSetting.Name = "colSetting";
            this.colSetting.OptionsColumn.AllowEdit = false;
            this.colSetting.OptionsColumn.ReadOnly = true;
            this.colSetting.Visible = true;
            this.colSetting.VisibleIndex = 2;
            // 
            // colValue1
            // 
            this.colValue1.Caption = "Value 1";
            this.colValue1.FieldName = "fldValue1";
            this.colValue1.Name = "colValue1";
            this.colValue1.OptionsColumn.AllowEdit = false;
            this.colValue1.OptionsColumn.ReadOnly = true;
            this.colValue1.Visible = true;
            this.colValue1.VisibleIndex = 3;
            // 
            // colScript1
            // 
            this.colScript1.Caption = "Script 1";
            this.colScript1.ColumnEdit = this.riMemo1;
            this.colScript1.FieldName = "fldScript1";
            this.colScript1.Name = "colScript1";
            this.colScript1.OptionsColumn.ReadOnly = true;
            this.colScript1.Visible = true;
            this.colScript1.VisibleIndex = 4;
            // 
            // riMemo1
            // 
            this.riMemo1.AutoHeight = false;
            this.riMemo1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riMemo1.Name = "riMemo1";
            this.riMemo1.ShowIcon = false;
            // 
            // colValue2
            // 
            this.colValue2.Caption = "Value 2";
            this.colValue2.FieldName = "fldValue2";
            this.colValue2.Name = "colValue2";
            this.colValue2.OptionsColumn.AllowEdit = false;
            this.colValue2.OptionsColumn.ReadOnly = true;
            this.colValue2.Visible = true;
            this.colValue2.VisibleIndex = 5;
            // 
            // colScript2
            // 
            this.colScript2.Caption = "Script 2";
            this.colScript2.ColumnEdit = this.riMemo2;
            this.colScript2.FieldName = "fldScript2";
            this.colScript2.Name = "colScript2";
            this.colScript2.OptionsColumn.ReadOnly = true;
            this.colScript2.Visible = true;
            this.colScript2.VisibleIndex = 6;
            // 
            // riMemo2
            // 
            this.riMemo2.AutoHeight = false;
            this.riMemo2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riMemo2.Name = "riMemo2";
            this.riMemo2.ShowIcon = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Program 1:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Program 2:";
            // 
            // lbProgram1
            // 
            this.lbProgram1.Location = new System.Drawing.Point(85, 12);
            this.lbProgram1.Name = "lbProgram1";
            this.lbProgram1.Size = new System.Drawing.Size(49, 13);
            this.lbProgram1.TabIndex = 4;
            this.lbProgram1.Text = "Program 1";
            // 
            // lbProgram2
            // 
            this.lbProgram2.Location = new System.Drawing.Point(85, 31);
            this.lbProgram2.Name = "lbProgram2";
            this.lbProgram2.Size = new System.Drawing.Size(49, 13);
            this.lbProgram2.TabIndex = 5;
            this.lbProgram2.Text = "Program 2";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(376, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(89, 32);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExportPDF
            // 
            this.btnExportPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Image")));
            this.btnExportPDF.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExportPDF.Location = new System.Drawing.Point(338, 12);
            this.btnExportPDF.Name = "btnExportPDF";
            this.btnExportPDF.Size = new System.Drawing.Size(32, 32);
            this.btnExportPDF.TabIndex = 7;
            this.btnExportPDF.Click += new System.EventHandler(this.btnExportPDF_Click);
            // 
            // btnExportHTML
            // 
            this.btnExportHTML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportHTML.Image = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Image")));
            this.btnExportHTML.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExportHTML.Location = new System.Drawing.Point(300, 12);
            this.btnExportHTML.Name = "btnExportHTML";
            this.btnExportHTML.Size = new System.Drawing.Size(32, 32);
            this.btnExportHTML.TabIndex = 8;
            this.btnExportHTML.Click += new System.EventHandler(this.btnExportHTML_Click);
            // 
            // frmComparePrograms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 299);
            this.Controls.Add(this.btnExportHTML);
            this.Controls.Add(this.btnExportPDF);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lbProgram2);
            this.Controls.Add(this.lbProgram1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gcGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmComparePrograms";
            this.Text = "Compare Programs";
            this.Activated += new System.EventHandler(this.frmComparePrograms_Activated);
            this.Load += new System.EventHandler(this.frmComparePrograms_Load);
            this.Shown += new System.EventHandler(this.frmComparePrograms_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gcGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colPrompt;
        private DevExpress.XtraGrid.Columns.GridColumn colElement;
        private DevExpress.XtraGrid.Columns.GridColumn colSetting;
        private DevExpress.XtraGrid.Columns.GridColumn colValue1;
        private DevExpress.XtraGrid.Columns.GridColumn colValue2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbProgram1;
        private DevExpress.XtraEditors.LabelControl lbProgram2;
        private DevExpress.XtraGrid.Columns.GridColumn colScript1;
        private DevExpress.XtraGrid.Columns.GridColumn colScript2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit riMemo1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit riMemo2;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnExportPDF;
        private DevExpress.XtraEditors.SimpleButton btnExportHTML;
    }
}
