/*
 * Shows a modal error dialog with a message, an optional caption and a details box that stays
 * hidden until asked for. The static Show method builds the details text by adding the names of up
 * to four calling methods from the current stack. It then creates the form, copies the three
 * strings into its public fields, and runs it modally. The Load handler moves those fields into
 * the controls, records the full height, and shrinks the form by the height of the details box.
 * Clicking "Show Details" restores that saved height.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ValsaRio.Properties;

namespace ValsaRio
{
	public class frmErrorMessage : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The Load handler reads these three fields, so they must be set before ShowDialog.
		/// </summary>
		public string strErrorMessage = "";

		public string strCaption = "";

		public string strErrorDetails = "";

		/// <summary>
		/// Saved in Load before the form shrinks, so the details click can restore the full size.
		/// </summary>
		private int _iFullHeight;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl lbErrorMessage;

		private DevExpress.XtraEditors.SimpleButton btnOK;

		private DevExpress.XtraEditors.LabelControl lnkDetails;

		private DevExpress.XtraEditors.MemoEdit tbDetails;

		private TableLayoutPanel tableLayoutPanel1;

		public frmErrorMessage()
		{
			InitializeComponent();
		}

		private void frmErrorMessage_Load(object sender, EventArgs e)
		{
			lbErrorMessage.Text = strErrorMessage;
			// An empty caption keeps the designer title "Error Message".
			if (strCaption.Length > 0)
			{
				Text = strCaption;
			}
			tbDetails.Text = strErrorDetails;
			_iFullHeight = Height;
			Size size = new Size(Width, Height - tbDetails.Height);
			Size = size;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void lnkDetails_Click(object sender, EventArgs e)
		{
			Size size = new Size(Width, _iFullHeight);
			Size = size;
			lnkDetails.Visible = false;
			btnOK.Focus();
		}

		/// <summary>
		/// NoInlining keeps Show as its own stack frame 0, so the loop can skip it and start at the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string strErrorMessage, string strCaption, string strErrorDetails)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(256);
			stringBuilder.Append(strErrorDetails);
			stringBuilder.Append("\r\n\r\nStack Trace:");
			StackTrace stackTrace = new StackTrace();
			// The loop covers frames 1 up to Min(FrameCount, 5) − 1. With ten frames, that is
			// frames 1 to 4. With three frames, it is only 1 and 2.
			for (int i = 1; i < Math.Min(stackTrace.FrameCount, 5); i++)
			{
				MethodBase method = stackTrace.GetFrame(i).GetMethod();
				stringBuilder.Append("\r\n");
				stringBuilder.Append(method.Name);
			}
			frmErrorMessage frmErrorMessage = new frmErrorMessage();
			frmErrorMessage.strErrorMessage = strErrorMessage;
			frmErrorMessage.strCaption = strCaption;
			frmErrorMessage.strErrorDetails = stringBuilder.ToString();
			frmErrorMessage.ShowDialog();
			frmErrorMessage.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorMessage));
			lbErrorMessage = new DevExpress.XtraEditors.LabelControl();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			lnkDetails = new DevExpress.XtraEditors.LabelControl();
			tbDetails = new DevExpress.XtraEditors.MemoEdit();
			tableLayoutPanel1 = new TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)tbDetails.Properties).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			lbErrorMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			lbErrorMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lbErrorMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lbErrorMessage.Location = new Point(12, 12);
			lbErrorMessage.Name = "lbErrorMessage";
			lbErrorMessage.Size = new Size(315, 72);
			lbErrorMessage.TabIndex = 0;
			lbErrorMessage.Text = "lbErrorMessage";
			btnOK.Dock = DockStyle.Fill;
			btnOK.Location = new Point(119, 3);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(76, 37);
			btnOK.TabIndex = 1;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			lnkDetails.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
			lnkDetails.Appearance.ForeColor = Color.Blue;
			lnkDetails.Location = new Point(3, 3);
			lnkDetails.Name = "lnkDetails";
			lnkDetails.Size = new Size(61, 13);
			lnkDetails.TabIndex = 2;
			lnkDetails.Text = "Show Details";
			lnkDetails.Click += new EventHandler(lnkDetails_Click);
			tbDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tbDetails.Location = new Point(12, 134);
			tbDetails.Name = "tbDetails";
			tbDetails.Properties.ReadOnly = true;
			tbDetails.Size = new Size(315, 149);
			tbDetails.TabIndex = 3;
			tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(btnOK, 1, 0);
			tableLayoutPanel1.Controls.Add(lnkDetails, 0, 0);
			tableLayoutPanel1.Location = new Point(12, 90);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Size = new Size(315, 43);
			tableLayoutPanel1.TabIndex = 4;
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(339, 283);
			Controls.Add(tableLayoutPanel1);
			Controls.Add(tbDetails);
			Controls.Add(lbErrorMessage);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmErrorMessage";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Error Message";
			Load += new EventHandler(frmErrorMessage_Load);
			((System.ComponentModel.ISupportInitialize)tbDetails.Properties).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
