namespace ITSNOmniSvr
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnShutdown;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.ToolStripMenuItem showStatusToolStripMenuItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbProgramUptime;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colProgramName;
        private DevExpress.XtraGrid.Columns.GridColumn colConnectionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colLastAliasName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastConnectionTime;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.showStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShutdown = new DevExpress.XtraEditors.SimpleButton();
            this.timerStatus = new System.Windows.Forms.Timer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbProgramUptime = new DevExpress.XtraEditors.LabelControl();
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProgramName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConnectionCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastAliasName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastConnectionTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showStatusToolStripMenuItem,
            this.shutdownToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(139, 48);
            // 
            // showStatusToolStripMenuItem
            // 
            this.showStatusToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showStatusToolStripMenuItem.Image")));
            this.showStatusToolStripMenuItem.Name = "showStatusToolStripMenuItem";
            this.showStatusToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.showStatusToolStripMenuItem.Text = "Show S&tatus";
            this.showStatusToolStripMenuItem.Click += new System.EventHandler(this.showStatusToolStripMenuItem_Click);
            // 
            // shutdownToolStripMenuItem
            // 
            this.shutdownToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("shutdownToolStripMenuItem.Image")));
            this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
            this.shutdownToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.shutdownToolStripMenuItem.Text = "&Shutdown";
            this.shutdownToolStripMenuItem.Click += new System.EventHandler(this.shutdownToolStripMenuItem_Click);
            // 
            // btnShutdown
            // 
            this.btnShutdown.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnShutdown.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnShutdown.Appearance.Options.UseFont = true;
            this.btnShutdown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShutdown.ImageOptions.Image")));
            this.btnShutdown.Location = new System.Drawing.Point(369, 210);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new System.Drawing.Size(141, 46);
            this.btnShutdown.TabIndex = 2;
            this.btnShutdown.Text = "Shutdown";
            this.btnShutdown.Click += new System.EventHandler(this.btnShutown_Click);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 3000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(12, 228);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Program Uptime:";
            // 
            // lbProgramUptime
            // 
            this.lbProgramUptime.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbProgramUptime.Location = new System.Drawing.Point(98, 228);
            this.lbProgramUptime.Name = "lbProgramUptime";
            this.lbProgramUptime.Size = new System.Drawing.Size(28, 13);
            this.lbProgramUptime.TabIndex = 5;
            this.lbProgramUptime.Text = "00:00";
            // 
            // gcData
            // 
            this.gcData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcData.Location = new System.Drawing.Point(12, 12);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(498, 192);
            this.gcData.TabIndex = 6;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProgramName,
            this.colConnectionCount,
            this.colLastAliasName,
            this.colLastConnectionTime});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = false;
            this.gvData.OptionsCustomization.AllowFilter = false;
            this.gvData.OptionsCustomization.AllowGroup = false;
            this.gvData.OptionsView.ShowGroupPanel = false;
            // 
            // colProgramName
            // 
            this.colProgramName.Caption = "Program";
            this.colProgramName.FieldName = "ProgramName";
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.Visible = true;
            this.colProgramName.VisibleIndex = 0;
            // 
            // colConnectionCount
            // 
            this.colConnectionCount.AppearanceCell.Options.UseTextOptions = true;
            this.colConnectionCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colConnectionCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colConnectionCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colConnectionCount.Caption = "Connections";
            this.colConnectionCount.FieldName = "Connections";
            this.colConnectionCount.Name = "colConnectionCount";
            this.colConnectionCount.OptionsColumn.FixedWidth = true;
            this.colConnectionCount.Visible = true;
            this.colConnectionCount.VisibleIndex = 1;
            // 
            // colLastAliasName
            // 
            this.colLastAliasName.AppearanceCell.Options.UseTextOptions = true;
            this.colLastAliasName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLastAliasName.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastAliasName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLastAliasName.Caption = "Last Alias";
            this.colLastAliasName.FieldName = "LastAlias";
            this.colLastAliasName.Name = "colLastAliasName";
            this.colLastAliasName.Visible = true;
            this.colLastAliasName.VisibleIndex = 2;
            // 
            // colLastConnectionTime
            // 
            this.colLastConnectionTime.AppearanceCell.Options.UseTextOptions = true;
            this.colLastConnectionTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLastConnectionTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastConnectionTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLastConnectionTime.Caption = "Last Connection";
            this.colLastConnectionTime.FieldName = "LastConnection";
            this.colLastConnectionTime.Name = "colLastConnectionTime";
            this.colLastConnectionTime.Visible = true;
            this.colLastConnectionTime.VisibleIndex = 3;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 268);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.lbProgramUptime);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnShutdown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "PriroVo Indago OMNI Server";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
