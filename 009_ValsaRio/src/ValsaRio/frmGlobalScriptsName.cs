/*
 * Shows a modal dialog for naming a global script. Load puts strGlobalScriptName into the text box
 * with the text selected. OK trims the entry, checks it against the name pattern and then against
 * the program's global script list, and writes it back only when both checks pass. Cancel closes
 * and leaves the field as the caller set it.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.GlobalScripts;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// Asks for the name of a global script, written as Name or Name(param1,param2). The name the
	/// caller sets in strGlobalScriptName is shown; on OK it holds the text entered. A name used by
	/// another global script is refused.
	/// </summary>
	public class frmGlobalScriptsName : XtraForm
	{
		/// <summary>
		/// Both input and output. The caller sets it before showing the dialog and should read it
		/// back only after a DialogResult of OK.
		/// </summary>
		public string strGlobalScriptName = "";

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblScriptName;
		private DevExpress.XtraEditors.TextEdit tbScriptName;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public frmGlobalScriptsName()
		{
			InitializeComponent();
		}

		private void frmGlobalScriptsName_Load(object sender, EventArgs e)
		{
			tbScriptName.Text = strGlobalScriptName;
			tbScriptName.SelectAll();
		}

		/// <summary>
		/// Name or Name(...): the name is a plain identifier and a parameter list, when given, is
		/// closed by the last character.
		/// </summary>
		public static bool IsValidScriptName(string strNameAndParameters)
		{
			// Matches an identifier, optional spaces, then at most one bracket pair with no
			// brackets inside it. For example, "Calc" and "Calc (a,b)" pass, while "1Calc",
			// "Calc(a(b))" and "" fail.
			return Regex.IsMatch(strNameAndParameters, @"^[A-Za-z_][A-Za-z0-9_]*\s*(\([^()]*\))?$");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The text is trimmed so that spaces typed before or after the name do not fail the
			// pattern.
			string strName = tbScriptName.Text.Trim();

			if (!IsValidScriptName(strName))
			{
				XtraMessageBox.Show(Resources.ScriptName_Invalid, Resources.ScriptName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Renaming a script to its own name (with other parameters) is allowed.
			ITGlobalScript existing = GlobalCore.Program.listGlobalScripts.FindScriptByName(strName);
			// A hit is refused unless GetGlobalScriptName gives the same name for the original and
			// the new text, ignoring case. For example, "Calc(a)" edited to "calc(a,b)" passes
			// even though a script is found.
			if ((existing != null) &&
				(string.Compare(ITGlobalScript.GetGlobalScriptName(strGlobalScriptName), ITGlobalScript.GetGlobalScriptName(strName), true) != 0))
			{
				XtraMessageBox.Show(Resources.ScriptName_Exists, Resources.ScriptName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The field is written only here, after both checks have passed.
			strGlobalScriptName = strName;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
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
			lblScriptName = new DevExpress.XtraEditors.LabelControl();
			tbScriptName = new DevExpress.XtraEditors.TextEdit();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)tbScriptName.Properties).BeginInit();
			SuspendLayout();
			lblScriptName.Location = new Point(12, 15);
			lblScriptName.Name = "lblScriptName";
			lblScriptName.Size = new Size(64, 13);
			lblScriptName.TabIndex = 0;
			lblScriptName.Text = "Script name:";
			tbScriptName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tbScriptName.Location = new Point(90, 12);
			tbScriptName.Name = "tbScriptName";
			tbScriptName.Size = new Size(262, 20);
			tbScriptName.TabIndex = 1;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(196, 46);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(277, 46);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(364, 81);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(tbScriptName);
			Controls.Add(lblScriptName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmGlobalScriptsName";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Global Script Name";
			Load += new EventHandler(frmGlobalScriptsName_Load);
			((System.ComponentModel.ISupportInitialize)tbScriptName.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
