/*
 * Shows a small borderless black popup, centred on the primary screen, with the program name and
 * two progress bars: files done out of the total, and percentage of the current file.
 * SetFileProgress may be called from any thread and marshals itself to the UI thread with a
 * blocking Invoke. A paint handler draws a thin white frame.
 */
using EvneNex;
using OpenNETCF.Win32;
using OpenNETCF.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WCE50ClientCore
{
    public class frmLoadProgramProgress : Form
    {
        private string _ProgramName = "";

        public frmLoadProgramProgress(string strProgramName)
        {
            InitializeComponent();
            clsStopAnimation.StopAnimation(this);
            // Kept until Load, where it is copied into the label.
            _ProgramName = strProgramName;

            IntPtr hWnd = Win32Window.FindWindow(null, this.Text);
            int style = Win32Window.GetWindowLong(hWnd, GWL.STYLE);
            Win32Window.SetWindowLong(hWnd, GWL.STYLE, style);

        }
        private void frmLoadProgramProgress_Load(object sender, EventArgs e)
        {
            // Centres on the working area. A 640x480 area and a 188x170 form give a location of
            // (226, 155).
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
            
            // The title comes from the language file, replacing the designer's English text.
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.LoadProgram);
            lbTitle.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.LoadProgram);
            lbProgramName.Text = _ProgramName;
        }
        public void SetFileProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            if (this.InvokeRequired)
            {
                // FilesProgressDelegate has the same signature, so the call is re-posted to this
                // method on the UI thread. Invoke blocks the caller until the labels are updated.
                NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate dg = new NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate(SetFileProgress);
                this.Invoke(dg, new object[] { FileName, FileNumber, NumFiles, CurrentPosition, FileSize });
            }
            else
            {
                lbProgressOverall.Text = FileNumber.ToString() + " / " + NumFiles.ToString();
                // Maximum is set before Value, because Value must lie within the bar's range.
                progressOverall.Maximum = NumFiles;
                progressOverall.Value = FileNumber;

                lbProgressCurrentFile.Text = FileName;
                progressCurrentFile.Maximum = 100;
                // Worked in long so large files do not overflow: position 512 of 2048 gives 25. A
                // zero or negative size shows 0 and avoids dividing by zero.
                if (FileSize > 0)
                    progressCurrentFile.Value = (int)((CurrentPosition * 100) / FileSize);
                else
                    progressCurrentFile.Value = 0;

            }
        }

        private void frmLoadProgramProgress_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.White, 1f))
            {
                // Width and height are reduced by 1 so the right and bottom edges fall inside the
                // painted area.
                e.Graphics.DrawRectangle(p, e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lbProgramName;

        private System.Windows.Forms.Label lbTitle;

        private System.Windows.Forms.ProgressBar progressOverall;

        private System.Windows.Forms.ProgressBar progressCurrentFile;

        private System.Windows.Forms.Label lbProgressOverall;

        private System.Windows.Forms.Label lbProgressCurrentFile;

        /// <summary>
        /// A 2-pixel white bar under the program name, acting as a divider line.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbProgramName = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.progressOverall = new System.Windows.Forms.ProgressBar();
            this.progressCurrentFile = new System.Windows.Forms.ProgressBar();
            this.lbProgressOverall = new System.Windows.Forms.Label();
            this.lbProgressCurrentFile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lbProgramName
            // 
            this.lbProgramName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.lbProgramName.ForeColor = System.Drawing.Color.White;
            this.lbProgramName.Location = new System.Drawing.Point(3, 28);
            this.lbProgramName.Name = "lbProgramName";
            this.lbProgramName.Size = new System.Drawing.Size(182, 20);
            this.lbProgramName.Text = "Program Name";
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(3, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(182, 25);
            this.lbTitle.Text = "Load Program";
            // 
            // progressOverall
            // 
            this.progressOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.progressOverall.Location = new System.Drawing.Point(3, 68);
            this.progressOverall.Name = "progressOverall";
            this.progressOverall.Size = new System.Drawing.Size(182, 14);
            // 
            // progressCurrentFile
            // 
            this.progressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.progressCurrentFile.Location = new System.Drawing.Point(3, 120);
            this.progressCurrentFile.Name = "progressCurrentFile";
            this.progressCurrentFile.Size = new System.Drawing.Size(182, 14);
            // 
            // lbProgressOverall
            // 
            this.lbProgressOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.lbProgressOverall.ForeColor = System.Drawing.Color.White;
            this.lbProgressOverall.Location = new System.Drawing.Point(3, 85);
            this.lbProgressOverall.Name = "lbProgressOverall";
            this.lbProgressOverall.Size = new System.Drawing.Size(182, 20);
            this.lbProgressOverall.Text = "0 of 0";
            // 
            // lbProgressCurrentFile
            // 
            this.lbProgressCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.lbProgressCurrentFile.ForeColor = System.Drawing.Color.White;
            this.lbProgressCurrentFile.Location = new System.Drawing.Point(3, 137);
            this.lbProgressCurrentFile.Name = "lbProgressCurrentFile";
            this.lbProgressCurrentFile.Size = new System.Drawing.Size(182, 20);
            this.lbProgressCurrentFile.Text = "Filename";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(3, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(182, 2);
            // 
            // frmLoadProgramProgress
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
            this.Name = "frmLoadProgramProgress";
            this.Text = "Load Program";
            this.Load += new System.EventHandler(this.frmLoadProgramProgress_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLoadProgramProgress_Paint);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
