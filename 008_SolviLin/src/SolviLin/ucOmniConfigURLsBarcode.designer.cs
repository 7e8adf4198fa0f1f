namespace SolviLin
{
    partial class ucOmniConfigURLsBarcode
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
            this.lbURL = new DevExpress.XtraEditors.LabelControl();
            this.pbBarcode = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarcode)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbURL
            // 
            this.lbURL.Location = new System.Drawing.Point(3, 3);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new System.Drawing.Size(39, 13);
            this.lbURL.TabIndex = 0;
            this.lbURL.Text = "Barcode";
            // 
            // pbBarcode
            // 
            this.pbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbBarcode.Location = new System.Drawing.Point(13, 12);
            this.pbBarcode.Name = "pbBarcode";
            this.pbBarcode.Size = new System.Drawing.Size(223, 183);
            this.pbBarcode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBarcode.TabIndex = 1;
            this.pbBarcode.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pbBarcode);
            this.panel1.Location = new System.Drawing.Point(3, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 207);
            this.panel1.TabIndex = 2;
            // 
            // ucOmniConfigURLsBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbURL);
            this.Name = "ucOmniConfigURLsBarcode";
            this.Size = new System.Drawing.Size(257, 232);
            ((System.ComponentModel.ISupportInitialize)(this.pbBarcode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbURL;
        private System.Windows.Forms.PictureBox pbBarcode;
        private System.Windows.Forms.Panel panel1;
    }
}
