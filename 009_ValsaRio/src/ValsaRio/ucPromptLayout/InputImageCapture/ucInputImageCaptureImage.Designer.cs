namespace ValsaRio.ucPromptLayout.InputImageCapture
{
    partial class ucInputImageCaptureImage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputImageCaptureImage));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControlImage = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbCamera = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnCamera = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbMaxResolution = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnMaxResolution = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlImage)).BeginInit();
            this.groupControlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCamera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxResolution.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControlImage
            // 
            this.groupControlImage.Controls.Add(this.labelControl1);
            this.groupControlImage.Controls.Add(this.cbCamera);
            this.groupControlImage.Controls.Add(this.fnCamera);
            this.groupControlImage.Controls.Add(this.labelControl2);
            this.groupControlImage.Controls.Add(this.cbMaxResolution);
            this.groupControlImage.Controls.Add(this.fnMaxResolution);
            this.groupControlImage.Location = new System.Drawing.Point(3, 3);
            this.groupControlImage.Name = "groupControlImage";
            this.groupControlImage.Size = new System.Drawing.Size(369, 80);
            this.groupControlImage.TabIndex = 7;
            this.groupControlImage.Text = "Image Capture";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(78, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Capture With:";
            // 
            // cbCamera
            // 
            this.cbCamera.Location = new System.Drawing.Point(150, 26);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCamera.Size = new System.Drawing.Size(185, 20);
            this.cbCamera.TabIndex = 2;
            this.cbCamera.SelectedIndexChanged += new System.EventHandler(this.cbCamera_SelectedIndexChanged);
            // 
            // fnCamera
            // 
            this.fnCamera.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCamera.ImageIndex = 0;
            this.fnCamera.ImageList = this.ilFunction;
            this.fnCamera.Location = new System.Drawing.Point(339, 26);
            this.fnCamera.Name = "fnCamera";
            this.fnCamera.Size = new System.Drawing.Size(22, 20);
            this.fnCamera.TabIndex = 3;
            this.fnCamera.TabStop = false;
            this.fnCamera.Click += new System.EventHandler(this.fnCamera_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(114, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Maximum Resolution:";
            // 
            // cbMaxResolution
            // 
            this.cbMaxResolution.Location = new System.Drawing.Point(150, 52);
            this.cbMaxResolution.Name = "cbMaxResolution";
            this.cbMaxResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMaxResolution.Size = new System.Drawing.Size(185, 20);
            this.cbMaxResolution.TabIndex = 5;
            this.cbMaxResolution.SelectedIndexChanged += new System.EventHandler(this.cbMaxResolution_SelectedIndexChanged);
            // 
            // fnMaxResolution
            // 
            this.fnMaxResolution.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMaxResolution.ImageIndex = 0;
            this.fnMaxResolution.ImageList = this.ilFunction;
            this.fnMaxResolution.Location = new System.Drawing.Point(339, 52);
            this.fnMaxResolution.Name = "fnMaxResolution";
            this.fnMaxResolution.Size = new System.Drawing.Size(22, 20);
            this.fnMaxResolution.TabIndex = 6;
            this.fnMaxResolution.TabStop = false;
            this.fnMaxResolution.Click += new System.EventHandler(this.fnMaxResolution_Click);
            // 
            // ucInputImageCaptureImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlImage);
            this.Name = "ucInputImageCaptureImage";
            this.Size = new System.Drawing.Size(377, 303);
            this.Load += new System.EventHandler(this.ucInputImageCaptureImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlImage)).EndInit();
            this.groupControlImage.ResumeLayout(false);
            this.groupControlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCamera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxResolution.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControlImage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbCamera;
        private PropertyScriptToolTipButton fnCamera;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbMaxResolution;
        private PropertyScriptToolTipButton fnMaxResolution;
    }
}
