namespace BririFen
{
	partial class frmMain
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.ucServerStatus1 = new BririFen.ucServerStatus();
			this.SuspendLayout();
			// 
			// ucServerStatus1
			// 
			this.ucServerStatus1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucServerStatus1.Location = new System.Drawing.Point(0, 0);
			this.ucServerStatus1.Name = "ucServerStatus1";
			this.ucServerStatus1.Size = new System.Drawing.Size(597, 297);
			this.ucServerStatus1.TabIndex = 0;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(597, 297);
			this.Controls.Add(this.ucServerStatus1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.Text = "PriroVo Indago OMNI Server Status";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
			this.ResumeLayout(false);

		}

		#endregion

		private ucServerStatus ucServerStatus1;
	}
}
