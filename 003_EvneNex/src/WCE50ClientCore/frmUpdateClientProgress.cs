/*
 * Shows a borderless progress panel during a client update, with a title and a single percentage
 * bar for the file being transferred. SetFileProgress takes the same arguments as the send-data
 * progress callback but uses only the file name, position and size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenNETCF.Win32;

namespace WCE50ClientCore
{
    public partial class frmUpdateClientProgress : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.ProgressBar progressCurrentFile;
        private System.Windows.Forms.Label lbProgressCurrentFile;
        private System.Windows.Forms.PictureBox pictureBox1;

        public frmUpdateClientProgress()
        {
            InitializeComponent();
            clsStopAnimation.StopAnimation(this);

            IntPtr hWnd = Win32Window.FindWindow(null, this.Text);
            int lExStyle = Win32Window.GetWindowLong(hWnd, GWL.STYLE);
            lExStyle = lExStyle;
            Win32Window.SetWindowLong(hWnd, GWL.STYLE, lExStyle);
        }

		private void frmUpdateClientProgress_Load(object sender, EventArgs e)
		{
            // Centres the form on the primary screen's working area, using the size set by
            // InitializeComponent.
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2));
            this.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.ClientUpdate);
            lbTitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.ClientUpdate);
		}

        public void SetFileProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            if (this.InvokeRequired)
            {
                // Re-runs this method on the UI thread and returns, so controls are only touched
                // from there.
                this.Invoke(new NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate(SetFileProgress), new object[] { FileName, FileNumber, NumFiles, CurrentPosition, FileSize });
                return;
            }

            lbProgressCurrentFile.Text = FileName;
            // FileNumber and NumFiles are ignored here. The bar runs from 0 to 100, so 300 of 1200
            // bytes shows 25, and a FileSize of zero or less shows 0 rather than dividing.
            progressCurrentFile.Maximum = 100;
            if (FileSize > 0)
                progressCurrentFile.Value = (int)((CurrentPosition * 100) / FileSize);
            else
                progressCurrentFile.Value = 0;
        }

        private void frmUpdateClientProgress_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.White, 1.0f))
            {
                // Draws a 1-pixel white border inside the clipped area, one pixel in from its
                // right and bottom edges.
                e.Graphics.DrawRectangle(p, e.ClipRectangle.Left, e.ClipRectangle.Top,
                    e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.lbTitle = new System.Windows.Forms.Label();
            this.progressCurrentFile = new System.Windows.Forms.ProgressBar();
            this.lbProgressCurrentFile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(3, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(182, 25);
            this.lbTitle.Text = "Update Client";
            // 
            // progressCurrentFile
            // 
            this.progressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressCurrentFile.Location = new System.Drawing.Point(3, 36);
            this.progressCurrentFile.Name = "progressCurrentFile";
            this.progressCurrentFile.Size = new System.Drawing.Size(182, 14);
            // 
            // lbProgressCurrentFile
            // 
            this.lbProgressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgressCurrentFile.ForeColor = System.Drawing.Color.White;
            this.lbProgressCurrentFile.Location = new System.Drawing.Point(3, 53);
            this.lbProgressCurrentFile.Name = "lbProgressCurrentFile";
            this.lbProgressCurrentFile.Size = new System.Drawing.Size(182, 20);
            this.lbProgressCurrentFile.Text = "Filename";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(3, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(182, 2);
            // 
            // frmUpdateClientProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(188, 82);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbProgressCurrentFile);
            this.Controls.Add(this.progressCurrentFile);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmUpdateClientProgress";
            this.Text = "Load Program";
            this.Load += new System.EventHandler(this.frmUpdateClientProgress_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmUpdateClientProgress_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
