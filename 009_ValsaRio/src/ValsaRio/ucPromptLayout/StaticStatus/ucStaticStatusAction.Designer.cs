namespace ValsaRio.ucPromptLayout.StaticStatus
{
    partial class ucStaticStatusAction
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticStatusAction));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnValueChangedEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnValueChangedEvent);
            this.groupControl3.Location = new System.Drawing.Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(156, 72);
            this.groupControl3.TabIndex = 10;
            this.groupControl3.Text = "Events";
            // 
            // btnValueChangedEvent
            // 
            this.btnValueChangedEvent.Appearance.Options.UseTextOptions = true;
            this.btnValueChangedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnValueChangedEvent.ImageIndex = 0;
            this.btnValueChangedEvent.ImageList = this.ilFunction;
            this.btnValueChangedEvent.Location = new System.Drawing.Point(10, 29);
            this.btnValueChangedEvent.Name = "btnValueChangedEvent";
            this.btnValueChangedEvent.Size = new System.Drawing.Size(131, 30);
            this.btnValueChangedEvent.TabIndex = 6;
            this.btnValueChangedEvent.Text = "Value Changed";
            this.btnValueChangedEvent.Click += new System.EventHandler(this.btnValueChangedEvent_Click);
            // 
            // ucStaticStatusAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Name = "ucStaticStatusAction";
            this.Size = new System.Drawing.Size(172, 91);
            this.Load += new System.EventHandler(this.ucStaticStatusAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton btnValueChangedEvent;
    }
}
