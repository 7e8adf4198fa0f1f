namespace ValsaRio.ucPromptLayout.StaticBackground
{
    partial class ucStaticBackgroundProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticBackgroundProperties));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnCompletionEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.btnProgressEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnBackgroundScript = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnChangeElementName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnCompletionEvent);
            this.groupControl1.Controls.Add(this.btnProgressEvent);
            this.groupControl1.Controls.Add(this.btnBackgroundScript);
            this.groupControl1.Controls.Add(this.btnChangeElementName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(269, 207);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Background Task Settings";
            // 
            // btnCompletionEvent
            // 
            this.btnCompletionEvent.Appearance.Options.UseTextOptions = true;
            this.btnCompletionEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompletionEvent.ImageIndex = 0;
            this.btnCompletionEvent.ImageList = this.ilFunction;
            this.btnCompletionEvent.Location = new System.Drawing.Point(102, 158);
            this.btnCompletionEvent.Name = "btnCompletionEvent";
            this.btnCompletionEvent.Size = new System.Drawing.Size(136, 30);
            this.btnCompletionEvent.TabIndex = 36;
            this.btnCompletionEvent.Text = "Completion Event";
            this.btnCompletionEvent.ToolTipController = this.tooltipCtrl;
            this.btnCompletionEvent.Click += new System.EventHandler(this.btnCompletionEvent_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // btnProgressEvent
            // 
            this.btnProgressEvent.Appearance.Options.UseTextOptions = true;
            this.btnProgressEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnProgressEvent.ImageIndex = 0;
            this.btnProgressEvent.ImageList = this.ilFunction;
            this.btnProgressEvent.Location = new System.Drawing.Point(102, 122);
            this.btnProgressEvent.Name = "btnProgressEvent";
            this.btnProgressEvent.Size = new System.Drawing.Size(136, 30);
            this.btnProgressEvent.TabIndex = 35;
            this.btnProgressEvent.Text = "Progress Event";
            this.btnProgressEvent.ToolTipController = this.tooltipCtrl;
            this.btnProgressEvent.Click += new System.EventHandler(this.btnProgressEvent_Click);
            // 
            // btnBackgroundScript
            // 
            this.btnBackgroundScript.Appearance.Options.UseTextOptions = true;
            this.btnBackgroundScript.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnBackgroundScript.ImageIndex = 0;
            this.btnBackgroundScript.ImageList = this.ilFunction;
            this.btnBackgroundScript.Location = new System.Drawing.Point(102, 67);
            this.btnBackgroundScript.Name = "btnBackgroundScript";
            this.btnBackgroundScript.Size = new System.Drawing.Size(136, 30);
            this.btnBackgroundScript.TabIndex = 34;
            this.btnBackgroundScript.Text = "Background Script";
            this.btnBackgroundScript.ToolTipController = this.tooltipCtrl;
            this.btnBackgroundScript.Click += new System.EventHandler(this.btnBackgroundScript_Click);
            // 
            // btnChangeElementName
            // 
            this.btnChangeElementName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangeElementName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangeElementName.Location = new System.Drawing.Point(244, 34);
            this.btnChangeElementName.Name = "btnChangeElementName";
            this.btnChangeElementName.Size = new System.Drawing.Size(20, 16);
            this.btnChangeElementName.TabIndex = 5;
            this.btnChangeElementName.Text = ">";
            this.btnChangeElementName.ToolTip = "Click to rename the prompt";
            this.btnChangeElementName.Click += new System.EventHandler(this.btnChangeElementName_Click);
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
            // ucStaticBackgroundProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "ucStaticBackgroundProperties";
            this.Size = new System.Drawing.Size(278, 215);
            this.Load += new System.EventHandler(this.ucStaticBackgroundProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton btnCompletionEvent;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private PropertyScriptToolTipButton btnProgressEvent;
        private PropertyScriptToolTipButton btnBackgroundScript;
        private DevExpress.XtraEditors.SimpleButton btnChangeElementName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
    }
}
