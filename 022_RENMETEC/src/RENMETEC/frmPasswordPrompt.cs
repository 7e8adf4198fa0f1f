/*
 * Asks for a password in a borderless box, drawn as a black panel inside a one-pixel white frame.
 * The caller shows it modally and reads Password after an OK result. OK and Cancel close it with
 * the matching DialogResult. Load sets the title text, translates the button labels and centres
 * the box on the working area.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using OpenNETCF.Win32;
using EvneNex;

namespace RENMETEC
{
    public class frmPasswordPrompt : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panel1;


        /// <summary>
        /// Returns the raw text box contents, untrimmed, so it is empty if nothing was typed.
        /// </summary>
        public string Password
        {
            get
            {
                return tbPassword.Text;
            }
        }

        private string _Title = "";

        public frmPasswordPrompt(string strTitle)
        {
            InitializeComponent();

            // The title is stored here but only copied into lbTitle in Load.
            this._Title = strTitle;


            // Looks up the native window by the designer caption "Password", writes its style back
            // as read, and places it at 25,25. Load later moves the window to the centre of the
            // screen.
            IntPtr hWnd = OpenNETCF.Win32.Win32Window.FindWindow(null, this.Text);
            int Style = OpenNETCF.Win32.Win32Window.GetWindowLong(hWnd, OpenNETCF.Win32.GWL.STYLE);

            OpenNETCF.Win32.Win32Window.SetWindowLong(hWnd, OpenNETCF.Win32.GWL.STYLE, Style);
            OpenNETCF.Win32.Win32Window.SetWindowPos(hWnd, 0, 25, 25, this.Width, this.Height, OpenNETCF.Win32.SWP.SHOWWINDOW);
        }


        private void frmPasswordPrompt_Load(object sender, System.EventArgs e)
        {
            lbTitle.Text = this._Title;

            btnOK.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OK);
            btnCancel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Cancel);


            this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2), (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2));
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        

        private void frmPasswordPrompt_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.White, 1f))
            {
                // Draws a white outline around the area being repainted, one pixel in from its
                // right and bottom edges so the line stays inside. Because the black panel sits at
                // 1,1 with size 198x138 in a 200x140 client area, a one-pixel white border shows
                // around it.
                e.Graphics.DrawRectangle(p, e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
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

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.btnCancel.Location = new System.Drawing.Point(114, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 31);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.Location = new System.Drawing.Point(15, 87);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 31);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.tbPassword.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.tbPassword.Location = new System.Drawing.Point(38, 42);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(124, 24);
            this.tbPassword.TabIndex = 5;

            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(3, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(194, 20);
            this.lbTitle.Text = "Enter Password:";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.tbPassword);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 138);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(200, 140);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmPasswordPrompt";
            this.Text = "Password";
            this.Load += new System.EventHandler(this.frmPasswordPrompt_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmPasswordPrompt_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
