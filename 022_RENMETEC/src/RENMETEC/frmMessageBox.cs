/*
 * Shows a small borderless modal message with one or two buttons: the first button returns OK and
 * the second returns Cancel. The constructor stores the texts and changes the native window style.
 * Load applies the texts, hides an empty second button, and centres the box on the working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex;

namespace RENMETEC
{
	public class frmMessageBox : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnButton1;
        private System.Windows.Forms.Button btnButton2;

        string _strMessage = "";
        string _strCaption = "";
        string _strButton1 = "";
        string _strButton2 = "";

		public frmMessageBox(string strMessage, string strCaption, string strButton1, string strButton2)
		{

			_strMessage = strMessage;
            _strCaption = strCaption;
            _strButton1 = strButton1;
            _strButton2 = strButton2;

			InitializeComponent();

            // FindWindow matches on the caption, which here is still the designer's "Message"
            // because the real caption is only set in Load. The style gets an extra bit ORed in,
            // and the window is placed at 25,25 at its current size.
            IntPtr hWnd = OpenNETCF.Win32.Win32Window.FindWindow(null, this.Text);
            int Style = OpenNETCF.Win32.Win32Window.GetWindowLong(hWnd, OpenNETCF.Win32.GWL.STYLE);
            Style = Style | 0x00c00000;
            
            OpenNETCF.Win32.Win32Window.SetWindowLong(hWnd, OpenNETCF.Win32.GWL.STYLE, Style);
            OpenNETCF.Win32.Win32Window.SetWindowPos(hWnd, 0, 25, 25, this.Width, this.Height, OpenNETCF.Win32.SWP.SHOWWINDOW);

		}


        private void frmMessageBox_Load(object sender, System.EventArgs e)
        {

            this.Text = _strCaption;
            this.lbMessage.Text = _strMessage;
            this.btnButton1.Text = _strButton1;
            this.btnButton2.Text = _strButton2;

            // An empty second label makes a one-button box: button 2 is hidden and button 1 is
            // centred. For example, a width of 215 and a button of 72 give left = (215 - 72) / 2 =
            // 71.
            if (_strButton2.Length == 0) 
            {
                this.btnButton2.Visible = false;
                int left = (this.Width - this.btnButton1.Width) / 2;
                this.btnButton1.Left = left;
            }

            // Centres the box on the primary screen's working area using integer division; for
            // example, a 240-wide area and a 215-wide form give x = 120 - 107 = 13.
            this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2), (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2));
        }



        private void btnButton1_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnButton2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnButton1 = new System.Windows.Forms.Button();
            this.btnButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lbMessage.Location = new System.Drawing.Point(3, 4);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(186, 69);
            this.lbMessage.Text = "Message";

            this.btnButton1.Location = new System.Drawing.Point(3, 76);
            this.btnButton1.Name = "btnButton1";
            this.btnButton1.Size = new System.Drawing.Size(72, 31);
            this.btnButton1.TabIndex = 1;
            this.btnButton1.Text = "Button1";
            this.btnButton1.Click += new System.EventHandler(this.btnButton1_Click);

            this.btnButton2.Location = new System.Drawing.Point(117, 76);
            this.btnButton2.Name = "btnButton2";
            this.btnButton2.Size = new System.Drawing.Size(72, 31);
            this.btnButton2.TabIndex = 2;
            this.btnButton2.Text = "Button2";
            this.btnButton2.Click += new System.EventHandler(this.btnButton2_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(215, 140);
            this.ControlBox = false;
            this.Controls.Add(this.btnButton2);
            this.Controls.Add(this.btnButton1);
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.Text = "Message";
            this.Load += new System.EventHandler(this.frmMessageBox_Load);
            this.ResumeLayout(false);
        }
	}
}
