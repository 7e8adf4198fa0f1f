/*
 * Shows a borderless progress panel while collected data is sent: a title, the program name, a bar
 * for overall files and a percentage bar for the current file. SetFileProgress may be called from
 * a worker thread, and it forwards itself to the UI thread before touching any control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenNETCF.Win32;

namespace WCE50ClientCore
{
    public partial class frmSendCollectedDataProgress : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbProgressCurrentFile;
        private System.Windows.Forms.Label lbProgressOverall;
        private System.Windows.Forms.ProgressBar progressCurrentFile;
        private System.Windows.Forms.ProgressBar progressOverall;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbProgramName;
        private string _ProgramName = "";

        public frmSendCollectedDataProgress(string strProgramName)
        {
            InitializeComponent();
            clsStopAnimation.StopAnimation(this);
            _ProgramName = strProgramName;

            IntPtr hWnd = Win32Window.FindWindow(null, this.Text);
            int lExStyle = Win32Window.GetWindowLong(hWnd, GWL.STYLE);
            lExStyle = lExStyle;
            Win32Window.SetWindowLong(hWnd, GWL.STYLE, lExStyle);
        }

        private void frmSendCollectedDataProgress_Load(object sender, EventArgs e)
        {
            // Centres the form on the primary screen's working area, using the size set by
            // InitializeComponent.
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2));
            this.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.SendDataToPC);
            lbTitle.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.SendDataToPC);
            lbProgramName.Text = _ProgramName;
        }

        public void SetFileProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            if (this.InvokeRequired)
            {
                // Calls this same method on the UI thread with the same arguments and returns, so
                // the code below runs only there.
                this.Invoke(new NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate(SetFileProgress), new object[] { FileName, FileNumber, NumFiles, CurrentPosition, FileSize });
                return;
            }

            lbProgressOverall.Text = FileNumber.ToString() + " / " + NumFiles.ToString();
            // Maximum is set before Value so the new value fits the range. For file 3 of 10, the
            // label reads 3 / 10 and the bar stands at 3.
            progressOverall.Maximum = NumFiles;
            progressOverall.Value = FileNumber;

            lbProgressCurrentFile.Text = FileName;
            progressCurrentFile.Maximum = 100;
            // The percentage is computed in long before the cast; for example, 512 of 2048 bytes
            // gives 25. A zero or negative FileSize shows 0 instead of dividing by zero.
            if (FileSize > 0)
                progressCurrentFile.Value = (int)((CurrentPosition * 100) / FileSize);
            else
                progressCurrentFile.Value = 0;
        }

        private void frmSendCollectedDataProgress_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.White, 1.0f))
            {
                // Draws a 1-pixel white border, with width and height reduced by one so the right
                // and bottom edges fall inside the clipped area.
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbProgressCurrentFile = new System.Windows.Forms.Label();
            this.lbProgressOverall = new System.Windows.Forms.Label();
            this.progressCurrentFile = new System.Windows.Forms.ProgressBar();
            this.progressOverall = new System.Windows.Forms.ProgressBar();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbProgramName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(3, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(182, 2);
            // 
            // lbProgressCurrentFile
            // 
            this.lbProgressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgressCurrentFile.ForeColor = System.Drawing.Color.White;
            this.lbProgressCurrentFile.Location = new System.Drawing.Point(3, 142);
            this.lbProgressCurrentFile.Name = "lbProgressCurrentFile";
            this.lbProgressCurrentFile.Size = new System.Drawing.Size(182, 20);
            this.lbProgressCurrentFile.Text = "Filename";
            // 
            // lbProgressOverall
            // 
            this.lbProgressOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgressOverall.ForeColor = System.Drawing.Color.White;
            this.lbProgressOverall.Location = new System.Drawing.Point(3, 90);
            this.lbProgressOverall.Name = "lbProgressOverall";
            this.lbProgressOverall.Size = new System.Drawing.Size(182, 20);
            this.lbProgressOverall.Text = "0 of 0";
            // 
            // progressCurrentFile
            // 
            this.progressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressCurrentFile.Location = new System.Drawing.Point(3, 125);
            this.progressCurrentFile.Name = "progressCurrentFile";
            this.progressCurrentFile.Size = new System.Drawing.Size(182, 14);
            // 
            // progressOverall
            // 
            this.progressOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressOverall.Location = new System.Drawing.Point(3, 73);
            this.progressOverall.Name = "progressOverall";
            this.progressOverall.Size = new System.Drawing.Size(182, 14);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(3, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(182, 25);
            this.lbTitle.Text = "Send Data to PC";
            // 
            // lbProgramName
            // 
            this.lbProgramName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgramName.ForeColor = System.Drawing.Color.White;
            this.lbProgramName.Location = new System.Drawing.Point(3, 33);
            this.lbProgramName.Name = "lbProgramName";
            this.lbProgramName.Size = new System.Drawing.Size(182, 20);
            this.lbProgramName.Text = "Program Name";
            // 
            // frmSendCollectedDataProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(188, 170);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbProgressCurrentFile);
            this.Controls.Add(this.lbProgressOverall);
            this.Controls.Add(this.progressCurrentFile);
            this.Controls.Add(this.progressOverall);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbProgramName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmSendCollectedDataProgress";
            this.Text = "Send Collected Data";
            this.Load += new System.EventHandler(this.frmSendCollectedDataProgress_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSendCollectedDataProgress_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
