namespace ValsaRio.ucPromptLayout.InputButton
{
    partial class ucInputButtonAction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputButtonAction));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
            this.btnGetFocusEvent = new PropertyScriptToolTipButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnOnClickedEvent = new PropertyScriptToolTipButton();
            this.fnAction = new PropertyScriptToolTipButton();
            this.cbAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).BeginInit();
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
            this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
            this.groupControl3.Controls.Add(this.btnGetFocusEvent);
            this.groupControl3.Location = new System.Drawing.Point(3, 117);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(256, 103);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Events";
            // 
            // btnLoseFocusEvent
            // 
            this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLoseFocusEvent.ImageIndex = 0;
            this.btnLoseFocusEvent.ImageList = this.ilFunction;
            this.btnLoseFocusEvent.Location = new System.Drawing.Point(12, 61);
            this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
            this.btnLoseFocusEvent.Size = new System.Drawing.Size(131, 30);
            this.btnLoseFocusEvent.TabIndex = 2;
            this.btnLoseFocusEvent.Text = "On Lose Focus";
            this.btnLoseFocusEvent.Click += new System.EventHandler(this.btnLoseFocusEvent_Click);
            // 
            // btnGetFocusEvent
            // 
            this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnGetFocusEvent.ImageIndex = 0;
            this.btnGetFocusEvent.ImageList = this.ilFunction;
            this.btnGetFocusEvent.Location = new System.Drawing.Point(12, 25);
            this.btnGetFocusEvent.Name = "btnGetFocusEvent";
            this.btnGetFocusEvent.Size = new System.Drawing.Size(131, 30);
            this.btnGetFocusEvent.TabIndex = 1;
            this.btnGetFocusEvent.Text = "On Get Focus";
            this.btnGetFocusEvent.Click += new System.EventHandler(this.btnGetFocusEvent_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnOnClickedEvent);
            this.groupControl1.Controls.Add(this.fnAction);
            this.groupControl1.Controls.Add(this.cbAction);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(256, 108);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Button Press Action";
            // 
            // btnOnClickedEvent
            // 
            this.btnOnClickedEvent.Appearance.Options.UseTextOptions = true;
            this.btnOnClickedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnOnClickedEvent.ImageIndex = 0;
            this.btnOnClickedEvent.ImageList = this.ilFunction;
            this.btnOnClickedEvent.Location = new System.Drawing.Point(12, 62);
            this.btnOnClickedEvent.Name = "btnOnClickedEvent";
            this.btnOnClickedEvent.Size = new System.Drawing.Size(131, 30);
            this.btnOnClickedEvent.TabIndex = 23;
            this.btnOnClickedEvent.Text = "On Clicked";
            this.btnOnClickedEvent.Click += new System.EventHandler(this.btnOnClickedEvent_Click);
            // 
            // fnAction
            // 
            this.fnAction.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAction.ImageIndex = 0;
            this.fnAction.ImageList = this.ilFunction;
            this.fnAction.Location = new System.Drawing.Point(222, 36);
            this.fnAction.Name = "fnAction";
            this.fnAction.Size = new System.Drawing.Size(22, 20);
            this.fnAction.TabIndex = 22;
            this.fnAction.TabStop = false;
            this.fnAction.Click += new System.EventHandler(this.fnAction_Click);
            // 
            // cbAction
            // 
            this.cbAction.Location = new System.Drawing.Point(52, 36);
            this.cbAction.Name = "cbAction";
            this.cbAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbAction.Size = new System.Drawing.Size(164, 20);
            this.cbAction.TabIndex = 1;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Action:";
            // 
            // ucInputButtonAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Name = "ucInputButtonAction";
            this.Size = new System.Drawing.Size(269, 230);
            this.Load += new System.EventHandler(this.ucInputButtonAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton btnLoseFocusEvent;
        private PropertyScriptToolTipButton btnGetFocusEvent;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbAction;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton btnOnClickedEvent;
        private PropertyScriptToolTipButton fnAction;
    }
}
