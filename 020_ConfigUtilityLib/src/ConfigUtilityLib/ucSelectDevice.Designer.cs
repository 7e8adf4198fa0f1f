namespace ConfigUtilityLib
{
    partial class ucSelectDevice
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.popupDevice = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlDevices = new DevExpress.XtraEditors.PopupContainerControl();
            this.tlDevices = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.popupDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlDevices)).BeginInit();
            this.popupContainerControlDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // popupDevice
            // 
            this.popupDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupDevice.EditValue = "(Please select your device)";
            this.popupDevice.Location = new System.Drawing.Point(0, 0);
            this.popupDevice.Name = "popupDevice";
            this.popupDevice.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.popupDevice.Properties.Appearance.Options.UseFont = true;
            this.popupDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupDevice.Properties.NullText = "(Please seleect your device)";
            this.popupDevice.Properties.PopupControl = this.popupContainerControlDevices;
            this.popupDevice.Size = new System.Drawing.Size(338, 26);
            this.popupDevice.TabIndex = 7;
            this.popupDevice.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.popupDevice_CustomDisplayText);
            // 
            // popupContainerControlDevices
            // 
            this.popupContainerControlDevices.Controls.Add(this.tlDevices);
            this.popupContainerControlDevices.Location = new System.Drawing.Point(111, 11);
            this.popupContainerControlDevices.Name = "popupContainerControlDevices";
            this.popupContainerControlDevices.Size = new System.Drawing.Size(520, 234);
            this.popupContainerControlDevices.TabIndex = 8;
            // 
            // tlDevices
            // 
            this.tlDevices.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tlDevices.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlDevices.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tlDevices.Appearance.Row.Options.UseFont = true;
            this.tlDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.tlDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlDevices.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tlDevices.Location = new System.Drawing.Point(0, 0);
            this.tlDevices.Name = "tlDevices";
            this.tlDevices.OptionsBehavior.AllowIncrementalSearch = true;
            this.tlDevices.OptionsBehavior.EnableFiltering = true;
            this.tlDevices.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.tlDevices.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            this.tlDevices.OptionsView.ShowAutoFilterRow = true;
            this.tlDevices.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.tlDevices.Size = new System.Drawing.Size(520, 234);
            this.tlDevices.TabIndex = 1;
            this.tlDevices.ColumnFilterChanged += new System.EventHandler(this.tlDevices_ColumnFilterChanged);
            this.tlDevices.DoubleClick += new System.EventHandler(this.tlDevices_DoubleClick);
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
            // ucSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControlDevices);
            this.Controls.Add(this.popupDevice);
            this.Name = "ucSelectDevice";
            this.Size = new System.Drawing.Size(338, 31);
            this.Load += new System.EventHandler(this.ucSelectDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlDevices)).EndInit();
            this.popupContainerControlDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlDevices)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit popupDevice;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlDevices;
        private DevExpress.XtraTreeList.TreeList tlDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
