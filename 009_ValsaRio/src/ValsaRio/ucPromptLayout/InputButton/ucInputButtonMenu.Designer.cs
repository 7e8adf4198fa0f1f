namespace ValsaRio.ucPromptLayout.InputButton {
    partial class ucInputButtonMenu {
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputButtonMenu));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dgvFields = new System.Windows.Forms.DataGridView();
            this.colItemText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colVisibleScript = new ValsaRio.ucPromptLayout.InputButton.DataGridViewImageFnColumn();
            this.colItemScript = new ValsaRio.ucPromptLayout.InputButton.DataGridViewImageFnColumn();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewImageFnColumn1 = new ValsaRio.ucPromptLayout.InputButton.DataGridViewImageFnColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnMenuWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinMenuWidth = new DevExpress.XtraEditors.SpinEdit();
            this.fnItemHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinItemHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fnSelectedBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectedBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.fnTextSelectedColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextSelectedColor = new ValsaRio.ZColorPickEdit();
            this.fnTextColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextColor = new ValsaRio.ZColorPickEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.ucElementFont = new ucElementFont();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMenuWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinItemHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelectedColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dgvFields);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(474, 190);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Menu Items";
            // 
            // dgvFields
            // 
            this.dgvFields.AllowDrop = true;
            this.dgvFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemText,
            this.colVisible,
            this.colVisibleScript,
            this.colItemScript});
            this.dgvFields.Location = new System.Drawing.Point(5, 24);
            this.dgvFields.MultiSelect = false;
            this.dgvFields.Name = "dgvFields";
            this.dgvFields.Size = new System.Drawing.Size(464, 161);
            this.dgvFields.TabIndex = 48;
            this.dgvFields.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellClick);
            this.dgvFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellValueChanged);
            this.dgvFields.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFields_DefaultValuesNeeded);
            this.dgvFields.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFields_RowValidating);
            this.dgvFields.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFields_UserAddedRow);
            this.dgvFields.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFields_UserDeletedRow);
            this.dgvFields.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvFields_UserDeletingRow);
            this.dgvFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvFields_DragDrop);
            this.dgvFields.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvFields_DragOver);
            this.dgvFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvFields_MouseDown);
            this.dgvFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvFields_MouseMove);
            // 
            // colItemText
            // 
            this.colItemText.HeaderText = "Item Text";
            this.colItemText.Name = "colItemText";
            this.colItemText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemText.Width = 125;
            // 
            // colVisible
            // 
            this.colVisible.HeaderText = "Visible";
            this.colVisible.Name = "colVisible";
            this.colVisible.Width = 50;
            // 
            // colVisibleScript
            // 
            this.colVisibleScript.HeaderText = "Visible Script";
            this.colVisibleScript.Name = "colVisibleScript";
            this.colVisibleScript.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colVisibleScript.Width = 50;
            // 
            // colItemScript
            // 
            this.colItemScript.HeaderText = "Item Clicked";
            this.colItemScript.MinimumWidth = 22;
            this.colItemScript.Name = "colItemScript";
            this.colItemScript.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colItemScript.Text = "";
            this.colItemScript.Width = 50;
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // dataGridViewImageFnColumn1
            // 
            this.dataGridViewImageFnColumn1.HeaderText = "Fn";
            this.dataGridViewImageFnColumn1.Name = "dataGridViewImageFnColumn1";
            this.dataGridViewImageFnColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageFnColumn1.Width = 30;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnMenuWidth);
            this.groupControl2.Controls.Add(this.spinMenuWidth);
            this.groupControl2.Controls.Add(this.fnItemHeight);
            this.groupControl2.Controls.Add(this.spinItemHeight);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Location = new System.Drawing.Point(3, 199);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(474, 68);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Menu Sizes";
            // 
            // fnMenuWidth
            // 
            this.fnMenuWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnMenuWidth.ImageIndex = 0;
            this.fnMenuWidth.ImageList = this.ilFunction;
            this.fnMenuWidth.Location = new System.Drawing.Point(369, 30);
            this.fnMenuWidth.Name = "fnMenuWidth";
            this.fnMenuWidth.Size = new System.Drawing.Size(22, 20);
            this.fnMenuWidth.TabIndex = 38;
            this.fnMenuWidth.TabStop = false;
            this.fnMenuWidth.Click += new System.EventHandler(this.fnMenuWidth_Click);
            // 
            // spinMenuWidth
            // 
            this.spinMenuWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMenuWidth.Location = new System.Drawing.Point(309, 30);
            this.spinMenuWidth.Name = "spinMenuWidth";
            this.spinMenuWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMenuWidth.Properties.IsFloatValue = false;
            this.spinMenuWidth.Properties.Mask.EditMask = "N00";
            this.spinMenuWidth.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinMenuWidth.Size = new System.Drawing.Size(54, 20);
            this.spinMenuWidth.TabIndex = 37;
            this.spinMenuWidth.EditValueChanged += new System.EventHandler(this.spinMenuWidth_EditValueChanged);
            // 
            // fnItemHeight
            // 
            this.fnItemHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnItemHeight.ImageIndex = 0;
            this.fnItemHeight.ImageList = this.ilFunction;
            this.fnItemHeight.Location = new System.Drawing.Point(131, 30);
            this.fnItemHeight.Name = "fnItemHeight";
            this.fnItemHeight.Size = new System.Drawing.Size(22, 20);
            this.fnItemHeight.TabIndex = 36;
            this.fnItemHeight.TabStop = false;
            this.fnItemHeight.Click += new System.EventHandler(this.fnItemHeight_Click);
            // 
            // spinItemHeight
            // 
            this.spinItemHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinItemHeight.Location = new System.Drawing.Point(71, 30);
            this.spinItemHeight.Name = "spinItemHeight";
            this.spinItemHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinItemHeight.Properties.IsFloatValue = false;
            this.spinItemHeight.Properties.Mask.EditMask = "N00";
            this.spinItemHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinItemHeight.Size = new System.Drawing.Size(54, 20);
            this.spinItemHeight.TabIndex = 35;
            this.spinItemHeight.EditValueChanged += new System.EventHandler(this.spinItemHeight_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(242, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Menu Width:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Item Height:";
            // 
            // fnSelectedBackgroundColor
            // 
            this.fnSelectedBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnSelectedBackgroundColor.ImageIndex = 0;
            this.fnSelectedBackgroundColor.ImageList = this.ilFunction;
            this.fnSelectedBackgroundColor.Location = new System.Drawing.Point(206, 59);
            this.fnSelectedBackgroundColor.Name = "fnSelectedBackgroundColor";
            this.fnSelectedBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnSelectedBackgroundColor.TabIndex = 44;
            this.fnSelectedBackgroundColor.TabStop = false;
            this.fnSelectedBackgroundColor.Click += new System.EventHandler(this.fnSelectedBackgroundColor_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 62);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(45, 13);
            this.labelControl9.TabIndex = 43;
            this.labelControl9.Text = "Selected:";
            // 
            // colorSelectedBackgroundColor
            // 
            this.colorSelectedBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorSelectedBackgroundColor.Location = new System.Drawing.Point(69, 59);
            this.colorSelectedBackgroundColor.Name = "colorSelectedBackgroundColor";
            this.colorSelectedBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorSelectedBackgroundColor.Properties.ShowSystemColors = false;
            this.colorSelectedBackgroundColor.Size = new System.Drawing.Size(131, 20);
            this.colorSelectedBackgroundColor.TabIndex = 42;
            this.colorSelectedBackgroundColor.EditValueChanged += new System.EventHandler(this.colorSelectedBackgroundColor_EditValueChanged);
            // 
            // fnBackgroundColor
            // 
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnBackgroundColor.ImageIndex = 0;
            this.fnBackgroundColor.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(206, 33);
            this.fnBackgroundColor.Name = "fnBackgroundColor";
            this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundColor.TabIndex = 41;
            this.fnBackgroundColor.TabStop = false;
            this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 13);
            this.labelControl3.TabIndex = 40;
            this.labelControl3.Text = "Background:";
            // 
            // colorBackgroundColor
            // 
            this.colorBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundColor.Location = new System.Drawing.Point(69, 33);
            this.colorBackgroundColor.Name = "colorBackgroundColor";
            this.colorBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundColor.Properties.ShowSystemColors = false;
            this.colorBackgroundColor.Size = new System.Drawing.Size(131, 20);
            this.colorBackgroundColor.TabIndex = 39;
            this.colorBackgroundColor.EditValueChanged += new System.EventHandler(this.colorBackgroundColor_EditValueChanged);
            // 
            // fnTextSelectedColor
            // 
            this.fnTextSelectedColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTextSelectedColor.ImageIndex = 0;
            this.fnTextSelectedColor.ImageList = this.ilFunction;
            this.fnTextSelectedColor.Location = new System.Drawing.Point(445, 59);
            this.fnTextSelectedColor.Name = "fnTextSelectedColor";
            this.fnTextSelectedColor.Size = new System.Drawing.Size(22, 20);
            this.fnTextSelectedColor.TabIndex = 50;
            this.fnTextSelectedColor.TabStop = false;
            this.fnTextSelectedColor.Click += new System.EventHandler(this.fnTextSelectedColor_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(245, 62);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(45, 13);
            this.labelControl4.TabIndex = 49;
            this.labelControl4.Text = "Selected:";
            // 
            // colorTextSelectedColor
            // 
            this.colorTextSelectedColor.EditValue = System.Drawing.Color.Empty;
            this.colorTextSelectedColor.Location = new System.Drawing.Point(309, 59);
            this.colorTextSelectedColor.Name = "colorTextSelectedColor";
            this.colorTextSelectedColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextSelectedColor.Properties.ShowSystemColors = false;
            this.colorTextSelectedColor.Size = new System.Drawing.Size(130, 20);
            this.colorTextSelectedColor.TabIndex = 48;
            this.colorTextSelectedColor.EditValueChanged += new System.EventHandler(this.colorTextSelectedColor_EditValueChanged);
            // 
            // fnTextColor
            // 
            this.fnTextColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTextColor.ImageIndex = 0;
            this.fnTextColor.ImageList = this.ilFunction;
            this.fnTextColor.Location = new System.Drawing.Point(445, 33);
            this.fnTextColor.Name = "fnTextColor";
            this.fnTextColor.Size = new System.Drawing.Size(22, 20);
            this.fnTextColor.TabIndex = 47;
            this.fnTextColor.TabStop = false;
            this.fnTextColor.Click += new System.EventHandler(this.fnTextColor_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(245, 36);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(26, 13);
            this.labelControl5.TabIndex = 46;
            this.labelControl5.Text = "Text:";
            // 
            // colorTextColor
            // 
            this.colorTextColor.EditValue = System.Drawing.Color.Empty;
            this.colorTextColor.Location = new System.Drawing.Point(309, 33);
            this.colorTextColor.Name = "colorTextColor";
            this.colorTextColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextColor.Properties.ShowSystemColors = false;
            this.colorTextColor.Size = new System.Drawing.Size(130, 20);
            this.colorTextColor.TabIndex = 45;
            this.colorTextColor.EditValueChanged += new System.EventHandler(this.colorTextColor_EditValueChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.fnTextSelectedColor);
            this.groupControl3.Controls.Add(this.colorBackgroundColor);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.colorTextSelectedColor);
            this.groupControl3.Controls.Add(this.fnBackgroundColor);
            this.groupControl3.Controls.Add(this.fnTextColor);
            this.groupControl3.Controls.Add(this.colorSelectedBackgroundColor);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.colorTextColor);
            this.groupControl3.Controls.Add(this.fnSelectedBackgroundColor);
            this.groupControl3.Location = new System.Drawing.Point(3, 273);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(474, 94);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Colors";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Location = new System.Drawing.Point(0, 373);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(337, 180);
            this.ucElementFont.TabIndex = 3;
            // 
            // ucInputButtonMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucElementFont);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputButtonMenu";
            this.Size = new System.Drawing.Size(484, 559);
            this.Load += new System.EventHandler(this.ucInputButtonMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMenuWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinItemHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelectedColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ImageList ilFunction;
        private System.Windows.Forms.DataGridView dgvFields;
        private DataGridViewImageFnColumn dataGridViewImageFnColumn1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinItemHeight;
        private PropertyScriptToolTipButton fnMenuWidth;
        private DevExpress.XtraEditors.SpinEdit spinMenuWidth;
        private PropertyScriptToolTipButton fnItemHeight;
        private PropertyScriptToolTipButton fnSelectedBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ZColorPickEdit colorSelectedBackgroundColor;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorBackgroundColor;
        private PropertyScriptToolTipButton fnTextSelectedColor;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorTextSelectedColor;
        private PropertyScriptToolTipButton fnTextColor;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private ZColorPickEdit colorTextColor;
        private ucElementFont ucElementFont;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemText;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVisible;
        private DataGridViewImageFnColumn colVisibleScript;
        private DataGridViewImageFnColumn colItemScript;
        private enum ColumnEnums {
            ItemText = 0,
            Visible,
            VisibleScript,
            ItemClickedScript
        }
    }
}
