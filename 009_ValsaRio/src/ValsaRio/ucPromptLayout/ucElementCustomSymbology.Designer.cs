namespace ValsaRio.ucPromptLayout
{
    partial class ucElementCustomSymbology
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
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.chkUseCustomizedSymbologies = new DevExpress.XtraEditors.CheckEdit();
            this.fnUseCustomizedSymbologies = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.lvSymbologies = new System.Windows.Forms.ListView();
            this.columnHeaderSymbology = new System.Windows.Forms.ColumnHeader();
            this.grpOptions = new DevExpress.XtraEditors.GroupControl();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCustomizedSymbologies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.Add(global::ValsaRio.Properties.Resources.FunctionButton_16);
            this.ilFunction.Images.Add(global::ValsaRio.Properties.Resources.FunctionChecked_16);
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // chkUseCustomizedSymbologies
            // 
            this.chkUseCustomizedSymbologies.Location = new System.Drawing.Point(6, 8);
            this.chkUseCustomizedSymbologies.Name = "chkUseCustomizedSymbologies";
            this.chkUseCustomizedSymbologies.Properties.Caption = "Use customized barcode symbologies";
            this.chkUseCustomizedSymbologies.Size = new System.Drawing.Size(240, 19);
            this.chkUseCustomizedSymbologies.TabIndex = 0;
            this.chkUseCustomizedSymbologies.CheckedChanged += new System.EventHandler(this.chkUseCustomizedSymbologies_CheckedChanged);
            // 
            // fnUseCustomizedSymbologies
            // 
            this.fnUseCustomizedSymbologies.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnUseCustomizedSymbologies.ImageIndex = 0;
            this.fnUseCustomizedSymbologies.ImageList = this.ilFunction;
            this.fnUseCustomizedSymbologies.Location = new System.Drawing.Point(252, 7);
            this.fnUseCustomizedSymbologies.Name = "fnUseCustomizedSymbologies";
            this.fnUseCustomizedSymbologies.Size = new System.Drawing.Size(22, 20);
            this.fnUseCustomizedSymbologies.TabIndex = 1;
            this.fnUseCustomizedSymbologies.TabStop = false;
            this.fnUseCustomizedSymbologies.Click += new System.EventHandler(this.fnUseCustomizedSymbologies_Click);
            // 
            // lvSymbologies
            // 
            this.lvSymbologies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvSymbologies.CheckBoxes = true;
            this.lvSymbologies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSymbology});
            this.lvSymbologies.FullRowSelect = true;
            this.lvSymbologies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSymbologies.HideSelection = false;
            this.lvSymbologies.Location = new System.Drawing.Point(6, 33);
            this.lvSymbologies.MultiSelect = false;
            this.lvSymbologies.Name = "lvSymbologies";
            this.lvSymbologies.Size = new System.Drawing.Size(180, 294);
            this.lvSymbologies.TabIndex = 2;
            this.lvSymbologies.UseCompatibleStateImageBehavior = false;
            this.lvSymbologies.View = System.Windows.Forms.View.Details;
            this.lvSymbologies.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvSymbologies_ItemChecked);
            this.lvSymbologies.SelectedIndexChanged += new System.EventHandler(this.lvSymbologies_SelectedIndexChanged);
            // 
            // columnHeaderSymbology
            // 
            this.columnHeaderSymbology.Text = "Symbology";
            this.columnHeaderSymbology.Width = 155;
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOptions.Controls.Add(this.chkEnabled);
            this.grpOptions.Controls.Add(this.fnEnabled);
            this.grpOptions.Location = new System.Drawing.Point(192, 33);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(207, 294);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.Text = "Options";
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(8, 26);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "Enabled";
            this.chkEnabled.Size = new System.Drawing.Size(150, 19);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // fnEnabled
            // 
            this.fnEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnEnabled.ImageIndex = 0;
            this.fnEnabled.ImageList = this.ilFunction;
            this.fnEnabled.Location = new System.Drawing.Point(166, 25);
            this.fnEnabled.Name = "fnEnabled";
            this.fnEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnEnabled.TabIndex = 1;
            this.fnEnabled.TabStop = false;
            this.fnEnabled.Click += new System.EventHandler(this.fnEnabled_Click);
            // 
            // ucElementCustomSymbology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.lvSymbologies);
            this.Controls.Add(this.fnUseCustomizedSymbologies);
            this.Controls.Add(this.chkUseCustomizedSymbologies);
            this.Name = "ucElementCustomSymbology";
            this.Size = new System.Drawing.Size(405, 333);
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCustomizedSymbologies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.CheckEdit chkUseCustomizedSymbologies;
        private PropertyScriptToolTipButton fnUseCustomizedSymbologies;
        private System.Windows.Forms.ListView lvSymbologies;
        private System.Windows.Forms.ColumnHeader columnHeaderSymbology;
        private DevExpress.XtraEditors.GroupControl grpOptions;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private PropertyScriptToolTipButton fnEnabled;
    }
}
