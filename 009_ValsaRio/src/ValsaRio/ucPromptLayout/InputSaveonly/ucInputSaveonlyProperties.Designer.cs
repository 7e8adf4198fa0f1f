using ValsaRio.Properties;
namespace ValsaRio.ucPromptLayout.InputSaveonly
{
    partial class ucInputSaveonlyProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputSaveonlyProperties));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.fnMaxLength = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.spinMaxLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnRefreshFields);
            this.groupControl1.Controls.Add(this.tbFieldHeader);
            this.groupControl1.Controls.Add(this.cbFieldHeader);
            this.groupControl1.Controls.Add(this.lbFieldHeader);
            this.groupControl1.Controls.Add(this.fnMaxLength);
            this.groupControl1.Controls.Add(this.spinMaxLength);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(269, 112);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Save Only Settings";
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new System.Drawing.Point(244, 83);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 42;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(102, 83);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(136, 20);
            this.tbFieldHeader.TabIndex = 41;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(102, 83);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(136, 20);
            this.cbFieldHeader.TabIndex = 40;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(16, 86);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 39;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // fnMaxLength
            // 
            this.fnMaxLength.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMaxLength.ImageIndex = 0;
            this.fnMaxLength.ImageList = this.ilFunction;
            this.fnMaxLength.Location = new System.Drawing.Point(244, 57);
            this.fnMaxLength.Name = "fnMaxLength";
            this.fnMaxLength.Size = new System.Drawing.Size(22, 20);
            this.fnMaxLength.TabIndex = 31;
            this.fnMaxLength.TabStop = false;
            this.fnMaxLength.ToolTipController = this.tooltipCtrl;
            this.fnMaxLength.Click += new System.EventHandler(this.fnMaxLength_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // spinMaxLength
            // 
            this.spinMaxLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxLength.Location = new System.Drawing.Point(102, 57);
            this.spinMaxLength.Name = "spinMaxLength";
            this.spinMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMaxLength.Properties.IsFloatValue = false;
            this.spinMaxLength.Properties.Mask.EditMask = "N00";
            this.spinMaxLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinMaxLength.Size = new System.Drawing.Size(54, 20);
            this.spinMaxLength.TabIndex = 30;
            this.spinMaxLength.EditValueChanged += new System.EventHandler(this.spinMaxLength_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 13);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Maximum Length:";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(244, 34);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 5;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(102, 31);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(136, 20);
            this.tbElementName.TabIndex = 3;
            // 
            // ucInputSaveonlyProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputSaveonlyProperties";
            this.Size = new System.Drawing.Size(277, 122);
            this.Load += new System.EventHandler(this.ucInputSaveonlyProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private PropertyScriptToolTipButton fnMaxLength;
        private DevExpress.XtraEditors.SpinEdit spinMaxLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
    }
}
