namespace ValsaRio.ucDeviceTree
{
    partial class ucDeviceTree
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlDevices = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ( (System.ComponentModel.ISupportInitialize)( this.tlDevices ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tlDevices
            // 
            this.tlDevices.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2} );
            this.tlDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlDevices.Font = new System.Drawing.Font( "Tahoma", 12F );
            this.tlDevices.Location = new System.Drawing.Point( 0, 0 );
            this.tlDevices.Name = "tlDevices";
            this.tlDevices.OptionsBehavior.EnableFiltering = true;
            this.tlDevices.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.tlDevices.OptionsView.ShowAutoFilterRow = true;
            this.tlDevices.Size = new System.Drawing.Size( 339, 236 );
            this.tlDevices.TabIndex = 2;
            this.tlDevices.DoubleClick += new System.EventHandler( this.tlDevices_DoubleClick );
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Device Name";
            this.treeListColumn1.FieldName = "Device Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 168;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "OS";
            this.treeListColumn2.FieldName = "OS";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.treeListColumn2.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 115;
            // 
            // ucDeviceTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tlDevices );
            this.Name = "ucDeviceTree";
            this.Size = new System.Drawing.Size( 339, 236 );
            ( (System.ComponentModel.ISupportInitialize)( this.tlDevices ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tlDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
