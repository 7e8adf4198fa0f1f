namespace ValsaRio.ucDebugData
{
    partial class ucDebugData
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainerControlData = new DevExpress.XtraEditors.SplitContainerControl();
            this.lbDataFiles = new DevExpress.XtraEditors.ListBoxControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlData)).BeginInit();
            this.splitContainerControlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbDataFiles)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlData
            // 
            this.splitContainerControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlData.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlData.Name = "splitContainerControlData";
            this.splitContainerControlData.Panel1.Controls.Add(this.lbDataFiles);
            this.splitContainerControlData.Panel1.Text = "Panel1";
            this.splitContainerControlData.Panel2.Controls.Add(this.xtraScrollableControl1);
            this.splitContainerControlData.Panel2.Text = "Panel2";
            this.splitContainerControlData.Size = new System.Drawing.Size(487, 248);
            this.splitContainerControlData.SplitterPosition = 170;
            this.splitContainerControlData.TabIndex = 0;
            this.splitContainerControlData.Text = "splitContainerControl1";
            // 
            // lbDataFiles
            // 
            this.lbDataFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDataFiles.HorizontalScrollbar = true;
            this.lbDataFiles.Location = new System.Drawing.Point(0, 0);
            this.lbDataFiles.Name = "lbDataFiles";
            this.lbDataFiles.Size = new System.Drawing.Size(170, 248);
            this.lbDataFiles.TabIndex = 0;
            this.lbDataFiles.SelectedValueChanged += new System.EventHandler(this.lbDataFiles_SelectedValueChanged);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AlwaysScrollActiveControlIntoView = false;
            this.xtraScrollableControl1.Controls.Add(this.gcData);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(312, 248);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // gcData
            // 
            this.gcData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.gcData.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcData.EmbeddedNavigator.TextStringFormat = "";
            this.gcData.Location = new System.Drawing.Point(0, 3);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(349, 245);
            this.gcData.TabIndex = 0;
            this.gcData.UseEmbeddedNavigator = true;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsCustomization.AllowGroup = false;
            this.gvData.OptionsView.ShowAutoFilterRow = true;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvData_InitNewRow);
            this.gvData.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.gvData_RowDeleting);
            this.gvData.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvData_RowUpdated);
            // 
            // ucDebugData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControlData);
            this.Name = "ucDebugData";
            this.Size = new System.Drawing.Size(487, 248);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlData)).EndInit();
            this.splitContainerControlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbDataFiles)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlData;
        private DevExpress.XtraEditors.ListBoxControl lbDataFiles;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
    }
}
