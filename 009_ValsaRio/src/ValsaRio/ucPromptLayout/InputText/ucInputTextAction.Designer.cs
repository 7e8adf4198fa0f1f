namespace ValsaRio.ucPromptLayout.InputText
{
    partial class ucInputTextAction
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputTextAction));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbAfterEnter = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbAfterScan = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnAfterEnter = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnAfterScan = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnValidationEvent = new PropertyScriptToolTipButton();
            this.btnValueChangedEvent = new PropertyScriptToolTipButton();
            this.btnKeypressEvent = new PropertyScriptToolTipButton();
            this.btnDoubleClickEvent = new PropertyScriptToolTipButton();
            this.btnClickEvent = new PropertyScriptToolTipButton();
            this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
            this.btnGetFocusEvent = new PropertyScriptToolTipButton();
            this.btnRightImageClicked = new PropertyScriptToolTipButton();
            this.btnLeftImageClicked = new PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAfterScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbAfterEnter);
            this.groupControl1.Controls.Add(this.cbAfterScan);
            this.groupControl1.Controls.Add(this.fnAfterEnter);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnAfterScan);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(319, 99);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Actions";
            // 
            // cbAfterEnter
            // 
            this.cbAfterEnter.Location = new System.Drawing.Point(122, 62);
            this.cbAfterEnter.Name = "cbAfterEnter";
            this.cbAfterEnter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAfterEnter.Size = new System.Drawing.Size(164, 20);
            this.cbAfterEnter.TabIndex = 34;
            this.cbAfterEnter.SelectedIndexChanged += new System.EventHandler(this.cbAfterEnter_SelectedIndexChanged);
            // 
            // cbAfterScan
            // 
            this.cbAfterScan.Location = new System.Drawing.Point(122, 36);
            this.cbAfterScan.Name = "cbAfterScan";
            this.cbAfterScan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAfterScan.Size = new System.Drawing.Size(164, 20);
            this.cbAfterScan.TabIndex = 33;
            this.cbAfterScan.SelectedIndexChanged += new System.EventHandler(this.cbAfterScan_SelectedIndexChanged);
            // 
            // fnAfterEnter
            // 
            this.fnAfterEnter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAfterEnter.ImageIndex = 0;
            this.fnAfterEnter.ImageList = this.ilFunction;
            this.fnAfterEnter.Location = new System.Drawing.Point(292, 62);
            this.fnAfterEnter.Name = "fnAfterEnter";
            this.fnAfterEnter.Size = new System.Drawing.Size(22, 20);
            this.fnAfterEnter.TabIndex = 25;
            this.fnAfterEnter.TabStop = false;
            this.fnAfterEnter.Click += new System.EventHandler(this.fnAfterEnter_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(99, 13);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "After Enter Pressed:";
            // 
            // fnAfterScan
            // 
            this.fnAfterScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAfterScan.ImageIndex = 0;
            this.fnAfterScan.ImageList = this.ilFunction;
            this.fnAfterScan.Location = new System.Drawing.Point(292, 36);
            this.fnAfterScan.Name = "fnAfterScan";
            this.fnAfterScan.Size = new System.Drawing.Size(22, 20);
            this.fnAfterScan.TabIndex = 22;
            this.fnAfterScan.TabStop = false;
            this.fnAfterScan.Click += new System.EventHandler(this.fnAfterScan_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "After scanning:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnRightImageClicked);
            this.groupControl3.Controls.Add(this.btnLeftImageClicked);
            this.groupControl3.Controls.Add(this.btnValidationEvent);
            this.groupControl3.Controls.Add(this.btnValueChangedEvent);
            this.groupControl3.Controls.Add(this.btnKeypressEvent);
            this.groupControl3.Controls.Add(this.btnDoubleClickEvent);
            this.groupControl3.Controls.Add(this.btnClickEvent);
            this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
            this.groupControl3.Controls.Add(this.btnGetFocusEvent);
            this.groupControl3.Location = new System.Drawing.Point(3, 108);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(319, 210);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "Events";
            // 
            // btnValidationEvent
            // 
            this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
            this.btnValidationEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnValidationEvent.ImageIndex = 0;
            this.btnValidationEvent.ImageList = this.ilFunction;
            this.btnValidationEvent.Location = new System.Drawing.Point(12, 169);
            this.btnValidationEvent.Name = "btnValidationEvent";
            this.btnValidationEvent.Size = new System.Drawing.Size(131, 30);
            this.btnValidationEvent.TabIndex = 7;
            this.btnValidationEvent.Text = "Validation";
            this.btnValidationEvent.Click += new System.EventHandler(this.btnValidationEvent_Click);
            // 
            // btnValueChangedEvent
            // 
            this.btnValueChangedEvent.Appearance.Options.UseTextOptions = true;
            this.btnValueChangedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnValueChangedEvent.ImageIndex = 0;
            this.btnValueChangedEvent.ImageList = this.ilFunction;
            this.btnValueChangedEvent.Location = new System.Drawing.Point(183, 97);
            this.btnValueChangedEvent.Name = "btnValueChangedEvent";
            this.btnValueChangedEvent.Size = new System.Drawing.Size(131, 30);
            this.btnValueChangedEvent.TabIndex = 6;
            this.btnValueChangedEvent.Text = "Value Changed";
            this.btnValueChangedEvent.Click += new System.EventHandler(this.btnValueChangedEvent_Click);
            // 
            // btnKeypressEvent
            // 
            this.btnKeypressEvent.Appearance.Options.UseTextOptions = true;
            this.btnKeypressEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnKeypressEvent.ImageIndex = 0;
            this.btnKeypressEvent.ImageList = this.ilFunction;
            this.btnKeypressEvent.Location = new System.Drawing.Point(12, 97);
            this.btnKeypressEvent.Name = "btnKeypressEvent";
            this.btnKeypressEvent.Size = new System.Drawing.Size(131, 30);
            this.btnKeypressEvent.TabIndex = 5;
            this.btnKeypressEvent.Text = "On Keypress";
            this.btnKeypressEvent.Click += new System.EventHandler(this.btnKeypressEvent_Click);
            // 
            // btnDoubleClickEvent
            // 
            this.btnDoubleClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnDoubleClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDoubleClickEvent.ImageIndex = 0;
            this.btnDoubleClickEvent.ImageList = this.ilFunction;
            this.btnDoubleClickEvent.Location = new System.Drawing.Point(183, 61);
            this.btnDoubleClickEvent.Name = "btnDoubleClickEvent";
            this.btnDoubleClickEvent.Size = new System.Drawing.Size(131, 30);
            this.btnDoubleClickEvent.TabIndex = 4;
            this.btnDoubleClickEvent.Text = "On Double Click";
            this.btnDoubleClickEvent.Click += new System.EventHandler(this.btnDoubleClickEvent_Click);
            // 
            // btnClickEvent
            // 
            this.btnClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnClickEvent.ImageIndex = 0;
            this.btnClickEvent.ImageList = this.ilFunction;
            this.btnClickEvent.Location = new System.Drawing.Point(12, 61);
            this.btnClickEvent.Name = "btnClickEvent";
            this.btnClickEvent.Size = new System.Drawing.Size(131, 30);
            this.btnClickEvent.TabIndex = 3;
            this.btnClickEvent.Text = "On Click";
            this.btnClickEvent.Click += new System.EventHandler(this.btnClickEvent_Click);
            // 
            // btnLoseFocusEvent
            // 
            this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLoseFocusEvent.ImageIndex = 0;
            this.btnLoseFocusEvent.ImageList = this.ilFunction;
            this.btnLoseFocusEvent.Location = new System.Drawing.Point(183, 25);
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
            // btnRightImageClicked
            // 
            this.btnRightImageClicked.Appearance.Options.UseTextOptions = true;
            this.btnRightImageClicked.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnRightImageClicked.ImageIndex = 0;
            this.btnRightImageClicked.ImageList = this.ilFunction;
            this.btnRightImageClicked.Location = new System.Drawing.Point(183, 133);
            this.btnRightImageClicked.Name = "btnRightImageClicked";
            this.btnRightImageClicked.Size = new System.Drawing.Size(131, 30);
            this.btnRightImageClicked.TabIndex = 9;
            this.btnRightImageClicked.Text = "Right Image Clicked";
            this.btnRightImageClicked.Click += new System.EventHandler(this.btnRightImageClicked_Click);
            // 
            // btnLeftImageClicked
            // 
            this.btnLeftImageClicked.Appearance.Options.UseTextOptions = true;
            this.btnLeftImageClicked.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLeftImageClicked.ImageIndex = 0;
            this.btnLeftImageClicked.ImageList = this.ilFunction;
            this.btnLeftImageClicked.Location = new System.Drawing.Point(12, 133);
            this.btnLeftImageClicked.Name = "btnLeftImageClicked";
            this.btnLeftImageClicked.Size = new System.Drawing.Size(131, 30);
            this.btnLeftImageClicked.TabIndex = 8;
            this.btnLeftImageClicked.Text = "Left Image Clicked";
            this.btnLeftImageClicked.Click += new System.EventHandler(this.btnLeftImageClicked_Click);
            // 
            // ucInputTextAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Name = "ucInputTextAction";
            this.Size = new System.Drawing.Size(328, 325);
            this.Load += new System.EventHandler(this.ucInputTextAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAfterScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnAfterScan;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton btnLoseFocusEvent;
        private PropertyScriptToolTipButton btnGetFocusEvent;
        private PropertyScriptToolTipButton fnAfterEnter;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton btnValidationEvent;
        private PropertyScriptToolTipButton btnValueChangedEvent;
        private PropertyScriptToolTipButton btnKeypressEvent;
        private PropertyScriptToolTipButton btnDoubleClickEvent;
        private PropertyScriptToolTipButton btnClickEvent;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbAfterEnter;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbAfterScan;
        private PropertyScriptToolTipButton btnRightImageClicked;
        private PropertyScriptToolTipButton btnLeftImageClicked;
    }
}
