namespace ValsaRio.ucPromptLayout.InputGridview
{
    partial class ucInputGridviewFilters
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewFilters));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.grpFilterDetails = new DevExpress.XtraEditors.GroupControl();
            this.btnCancelFilter = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveFilter = new DevExpress.XtraEditors.SimpleButton();
            this.fnFilterValue = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.fnFilterField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbFilterType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtFilterValue = new DevExpress.XtraEditors.TextEdit();
            this.cbFilterField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fnFilterType = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddFilter = new DevExpress.XtraEditors.SimpleButton();
            this.lvFilters = new System.Windows.Forms.ListView();
            this.colFilterField = new System.Windows.Forms.ColumnHeader();
            this.colFilterValue = new System.Windows.Forms.ColumnHeader();
            this.colFilterType = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteFilter = new DevExpress.XtraEditors.SimpleButton();
            this.lbEdit = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilterDetails)).BeginInit();
            this.grpFilterDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.grpFilterDetails);
            this.groupControl3.Controls.Add(this.btnAddFilter);
            this.groupControl3.Controls.Add(this.lvFilters);
            this.groupControl3.Controls.Add(this.btnDeleteFilter);
            this.groupControl3.Controls.Add(this.lbEdit);
            this.groupControl3.Location = new System.Drawing.Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(371, 308);
            this.groupControl3.TabIndex = 12;
            this.groupControl3.Text = "Filters";
            // 
            // grpFilterDetails
            // 
            this.grpFilterDetails.Controls.Add(this.btnCancelFilter);
            this.grpFilterDetails.Controls.Add(this.btnSaveFilter);
            this.grpFilterDetails.Controls.Add(this.fnFilterValue);
            this.grpFilterDetails.Controls.Add(this.fnFilterField);
            this.grpFilterDetails.Controls.Add(this.cbFilterType);
            this.grpFilterDetails.Controls.Add(this.txtFilterValue);
            this.grpFilterDetails.Controls.Add(this.cbFilterField);
            this.grpFilterDetails.Controls.Add(this.labelControl1);
            this.grpFilterDetails.Controls.Add(this.fnFilterType);
            this.grpFilterDetails.Controls.Add(this.labelControl6);
            this.grpFilterDetails.Controls.Add(this.labelControl2);
            this.grpFilterDetails.Location = new System.Drawing.Point(5, 197);
            this.grpFilterDetails.Name = "grpFilterDetails";
            this.grpFilterDetails.Size = new System.Drawing.Size(359, 105);
            this.grpFilterDetails.TabIndex = 44;
            this.grpFilterDetails.Text = "Filter Details";
            // 
            // btnCancelFilter
            // 
            this.btnCancelFilter.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnCancelFilter.Location = new System.Drawing.Point(271, 73);
            this.btnCancelFilter.Name = "btnCancelFilter";
            this.btnCancelFilter.Size = new System.Drawing.Size(83, 23);
            this.btnCancelFilter.TabIndex = 54;
            this.btnCancelFilter.Text = "Cancel";
            this.btnCancelFilter.Click += new System.EventHandler(this.btnCancelFilter_Click);
            // 
            // btnSaveFilter
            // 
            this.btnSaveFilter.Image = global::ValsaRio.Properties.Resources.Save_16;
            this.btnSaveFilter.Location = new System.Drawing.Point(271, 24);
            this.btnSaveFilter.Name = "btnSaveFilter";
            this.btnSaveFilter.Size = new System.Drawing.Size(83, 23);
            this.btnSaveFilter.TabIndex = 53;
            this.btnSaveFilter.Text = "Save Filter";
            this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);
            // 
            // fnFilterValue
            // 
            this.fnFilterValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFilterValue.ImageIndex = 0;
            this.fnFilterValue.ImageList = this.ilFunction;
            this.fnFilterValue.Location = new System.Drawing.Point(230, 50);
            this.fnFilterValue.Name = "fnFilterValue";
            this.fnFilterValue.Size = new System.Drawing.Size(22, 20);
            this.fnFilterValue.TabIndex = 52;
            this.fnFilterValue.TabStop = false;
            this.fnFilterValue.Click += new System.EventHandler(this.fnFilterValue_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnFilterField
            // 
            this.fnFilterField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFilterField.ImageIndex = 0;
            this.fnFilterField.ImageList = this.ilFunction;
            this.fnFilterField.Location = new System.Drawing.Point(230, 24);
            this.fnFilterField.Name = "fnFilterField";
            this.fnFilterField.Size = new System.Drawing.Size(22, 20);
            this.fnFilterField.TabIndex = 51;
            this.fnFilterField.TabStop = false;
            this.fnFilterField.Click += new System.EventHandler(this.fnFilterField_Click);
            // 
            // cbFilterType
            // 
            this.cbFilterType.Location = new System.Drawing.Point(81, 76);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFilterType.Size = new System.Drawing.Size(143, 20);
            this.cbFilterType.TabIndex = 50;
            // 
            // txtFilterValue
            // 
            this.txtFilterValue.Location = new System.Drawing.Point(81, 50);
            this.txtFilterValue.Name = "txtFilterValue";
            this.txtFilterValue.Size = new System.Drawing.Size(143, 20);
            this.txtFilterValue.TabIndex = 49;
            // 
            // cbFilterField
            // 
            this.cbFilterField.Location = new System.Drawing.Point(81, 24);
            this.cbFilterField.Name = "cbFilterField";
            this.cbFilterField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFilterField.Size = new System.Drawing.Size(143, 20);
            this.cbFilterField.TabIndex = 48;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 79);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 47;
            this.labelControl1.Text = "Filter Type:";
            // 
            // fnFilterType
            // 
            this.fnFilterType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFilterType.ImageIndex = 0;
            this.fnFilterType.ImageList = this.ilFunction;
            this.fnFilterType.Location = new System.Drawing.Point(230, 76);
            this.fnFilterType.Name = "fnFilterType";
            this.fnFilterType.Size = new System.Drawing.Size(22, 20);
            this.fnFilterType.TabIndex = 46;
            this.fnFilterType.TabStop = false;
            this.fnFilterType.Click += new System.EventHandler(this.fnFilterType_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 53);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(57, 13);
            this.labelControl6.TabIndex = 45;
            this.labelControl6.Text = "Filter Value:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 44;
            this.labelControl2.Text = "Filter Field:";
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAddFilter.Location = new System.Drawing.Point(272, 197);
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.Size = new System.Drawing.Size(92, 23);
            this.btnAddFilter.TabIndex = 41;
            this.btnAddFilter.Text = "Add Filter";
            this.btnAddFilter.Click += new System.EventHandler(this.btnAddFilter_Click);
            // 
            // lvFilters
            // 
            this.lvFilters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFilterField,
            this.colFilterValue,
            this.colFilterType});
            this.lvFilters.FullRowSelect = true;
            this.lvFilters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFilters.HideSelection = false;
            this.lvFilters.Location = new System.Drawing.Point(5, 24);
            this.lvFilters.MultiSelect = false;
            this.lvFilters.Name = "lvFilters";
            this.lvFilters.Size = new System.Drawing.Size(359, 167);
            this.lvFilters.TabIndex = 33;
            this.lvFilters.UseCompatibleStateImageBehavior = false;
            this.lvFilters.View = System.Windows.Forms.View.Details;
            this.lvFilters.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFilters_MouseDoubleClick);
            // 
            // colFilterField
            // 
            this.colFilterField.Text = "Filter Field";
            this.colFilterField.Width = 100;
            // 
            // colFilterValue
            // 
            this.colFilterValue.Text = "Filter Value";
            this.colFilterValue.Width = 100;
            // 
            // colFilterType
            // 
            this.colFilterType.Text = "Filter Type";
            this.colFilterType.Width = 100;
            // 
            // btnDeleteFilter
            // 
            this.btnDeleteFilter.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDeleteFilter.Location = new System.Drawing.Point(5, 197);
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.Size = new System.Drawing.Size(92, 23);
            this.btnDeleteFilter.TabIndex = 45;
            this.btnDeleteFilter.Text = "Delete Filter";
            this.btnDeleteFilter.Click += new System.EventHandler(this.btnDeleteFilter_Click);
            // 
            // lbEdit
            // 
            this.lbEdit.Location = new System.Drawing.Point(117, 202);
            this.lbEdit.Name = "lbEdit";
            this.lbEdit.Size = new System.Drawing.Size(128, 13);
            this.lbEdit.TabIndex = 46;
            this.lbEdit.Text = "Double-Click a Filter to Edit";
            // 
            // ucInputGridviewFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Name = "ucInputGridviewFilters";
            this.Size = new System.Drawing.Size(382, 316);
            this.Load += new System.EventHandler(this.ucInputGridviewFilters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilterDetails)).EndInit();
            this.grpFilterDetails.ResumeLayout(false);
            this.grpFilterDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterField.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl grpFilterDetails;
        private DevExpress.XtraEditors.SimpleButton btnCancelFilter;
        private DevExpress.XtraEditors.SimpleButton btnSaveFilter;
        private PropertyScriptToolTipButton fnFilterValue;
        private PropertyScriptToolTipButton fnFilterField;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbFilterType;
        private DevExpress.XtraEditors.TextEdit txtFilterValue;
        private DevExpress.XtraEditors.ComboBoxEdit cbFilterField;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton fnFilterType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnAddFilter;
        private System.Windows.Forms.ListView lvFilters;
        private System.Windows.Forms.ColumnHeader colFilterField;
        private System.Windows.Forms.ColumnHeader colFilterValue;
        private System.Windows.Forms.ColumnHeader colFilterType;
        private DevExpress.XtraEditors.SimpleButton btnDeleteFilter;
        private DevExpress.XtraEditors.LabelControl lbEdit;
        private System.Windows.Forms.ImageList ilFunction;
    }
}
