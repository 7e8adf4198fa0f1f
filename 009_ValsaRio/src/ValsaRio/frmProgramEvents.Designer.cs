namespace ValsaRio
{
	partial class frmProgramEvents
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgramEvents));
			this.btnPowerOn = new DevExpress.XtraEditors.SimpleButton();
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.btnProgramTimer = new DevExpress.XtraEditors.SimpleButton();
			this.btnCradled = new DevExpress.XtraEditors.SimpleButton();
			this.btnProgramLoad = new DevExpress.XtraEditors.SimpleButton();
			this.btnProgramExit = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.spinInterval = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinInterval.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPowerOn
			// 
			this.btnPowerOn.ImageIndex = 0;
			this.btnPowerOn.ImageList = this.ilFunction;
			this.btnPowerOn.Location = new System.Drawing.Point(12, 12);
			this.btnPowerOn.Name = "btnPowerOn";
			this.btnPowerOn.Size = new System.Drawing.Size(123, 30);
			this.btnPowerOn.TabIndex = 0;
			this.btnPowerOn.Text = "Power On Event";
			this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// btnProgramTimer
			// 
			this.btnProgramTimer.ImageIndex = 0;
			this.btnProgramTimer.ImageList = this.ilFunction;
			this.btnProgramTimer.Location = new System.Drawing.Point(12, 48);
			this.btnProgramTimer.Name = "btnProgramTimer";
			this.btnProgramTimer.Size = new System.Drawing.Size(123, 30);
			this.btnProgramTimer.TabIndex = 1;
			this.btnProgramTimer.Text = "Program Timer";
			this.btnProgramTimer.Click += new System.EventHandler(this.btnProgramTimer_Click);
			// 
			// btnCradled
			// 
			this.btnCradled.ImageIndex = 0;
			this.btnCradled.ImageList = this.ilFunction;
			this.btnCradled.Location = new System.Drawing.Point(12, 84);
			this.btnCradled.Name = "btnCradled";
			this.btnCradled.Size = new System.Drawing.Size(123, 30);
			this.btnCradled.TabIndex = 2;
			this.btnCradled.Text = "Device Cradled";
			this.btnCradled.Click += new System.EventHandler(this.btnCradled_Click);
			// 
			// btnProgramLoad
			// 
			this.btnProgramLoad.ImageIndex = 0;
			this.btnProgramLoad.ImageList = this.ilFunction;
			this.btnProgramLoad.Location = new System.Drawing.Point(12, 120);
			this.btnProgramLoad.Name = "btnProgramLoad";
			this.btnProgramLoad.Size = new System.Drawing.Size(123, 30);
			this.btnProgramLoad.TabIndex = 3;
			this.btnProgramLoad.Text = "Program Load";
			this.btnProgramLoad.Click += new System.EventHandler(this.btnProgramLoad_Click);
			// 
			// btnProgramExit
			// 
			this.btnProgramExit.ImageIndex = 0;
			this.btnProgramExit.ImageList = this.ilFunction;
			this.btnProgramExit.Location = new System.Drawing.Point(12, 156);
			this.btnProgramExit.Name = "btnProgramExit";
			this.btnProgramExit.Size = new System.Drawing.Size(123, 30);
			this.btnProgramExit.TabIndex = 4;
			this.btnProgramExit.Text = "Program Exit";
			this.btnProgramExit.Click += new System.EventHandler(this.btnProgramExit_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(154, 57);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(66, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "Interval (ms):";
			// 
			// spinInterval
			// 
			this.spinInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinInterval.Location = new System.Drawing.Point(226, 54);
			this.spinInterval.Name = "spinInterval";
			this.spinInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinInterval.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinInterval.Properties.IsFloatValue = false;
			this.spinInterval.Properties.Mask.EditMask = "N00";
			this.spinInterval.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.spinInterval.Size = new System.Drawing.Size(60, 20);
			this.spinInterval.TabIndex = 6;
			this.spinInterval.ValueChanged += new System.EventHandler(this.spinInterval_ValueChanged);
			// 
			// frmProgramEvents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(329, 219);
			this.Controls.Add(this.spinInterval);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.btnProgramExit);
			this.Controls.Add(this.btnProgramLoad);
			this.Controls.Add(this.btnCradled);
			this.Controls.Add(this.btnProgramTimer);
			this.Controls.Add(this.btnPowerOn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProgramEvents";
			this.Text = "Program Events";
			this.Activated += new System.EventHandler(this.frmProgramEvents_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgramEvents_FormClosing);
			this.Load += new System.EventHandler(this.frmProgramEvents_Load);
			this.Enter += new System.EventHandler(this.frmProgramEvents_Enter);
			((System.ComponentModel.ISupportInitialize)(this.spinInterval.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnPowerOn;
		private DevExpress.XtraEditors.SimpleButton btnProgramTimer;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.SimpleButton btnCradled;
		private DevExpress.XtraEditors.SimpleButton btnProgramLoad;
		private DevExpress.XtraEditors.SimpleButton btnProgramExit;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SpinEdit spinInterval;
	}
}
