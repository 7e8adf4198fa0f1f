using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using NorsaTec;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// Asks for a new name for a prompt. On OK the prompt is renamed, and every reference to the
	/// old name is changed with it: next and exit prompts, sub prompt and popup elements, the
	/// string table and the scripts of the whole program.
	/// </summary>
	public class frmRenamePrompt : XtraForm
	{
		private ITPrompt _Prompt;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblPromptName;
		private DevExpress.XtraEditors.TextEdit tbPromptName;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public frmRenamePrompt(ITPrompt Prompt)
		{
			InitializeComponent();
			_Prompt = Prompt;
		}

		private void frmRenamePrompt_Load(object sender, EventArgs e)
		{
			tbPromptName.Text = _Prompt.PromptName.DesignValue;
			tbPromptName.SelectAll();
		}

		/// <summary>
		/// A prompt name is used in scripts as the first part of "Prompt.Element", so it must be a
		/// plain identifier.
		/// </summary>
		public static bool IsValidPromptName(string strName)
		{
			return Regex.IsMatch(strName, "^[A-Za-z_][A-Za-z0-9_]*$");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string strNewName = tbPromptName.Text.Trim();
			string strOldName = _Prompt.PromptName.DesignValue;

			// An unchanged name closes the dialog as if cancelled.
			if (strNewName == strOldName)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}

			if (!IsValidPromptName(strNewName))
			{
				XtraMessageBox.Show(Resources.RenamePrompt_InvalidName, Resources.RenamePrompt_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Only a change of case may keep a name that is already in use, since names are
			// compared without regard to case.
			if ((string.Compare(strNewName, strOldName, true) != 0) &&
				(GlobalCore.Program.listPrompts.DoesPromptNameExist(strNewName) || GlobalCore.Program.listSubPrompts.DoesPromptNameExist(strNewName)))
			{
				XtraMessageBox.Show(Resources.RenamePrompt_NameExists, Resources.RenamePrompt_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			RenamePrompt(GlobalCore.Program, _Prompt, strNewName);

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.SetChangeFlag();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Renames the prompt and every reference to it in the program. Names are compared without
		/// regard to case. In scripts the old name is replaced where it stands as a whole word that
		/// does not follow a dot, so "Prompt1.Text1" and GoTo("Prompt1") change but "Prompt10" and
		/// "Other.Prompt1" do not.
		/// </summary>
		public static void RenamePrompt(ITProgramCore Program, ITPrompt Prompt, string strNewName)
		{
			string strOldName = Prompt.PromptName.DesignValue;

			// The prompt lists are keyed by name, so the prompt is taken out and put back at the
			// same place under its new name.
			ITPromptList promptList = Prompt.SubPrompt.DesignValue ? Program.listSubPrompts : Program.listPrompts;
			int idx = promptList.IndexOf(Prompt);
			if (idx >= 0)
				promptList.RemoveAt(idx);
			Prompt.PromptName.DesignValue = strNewName;
			if (idx >= 0)
				promptList.InsertPromptAt(idx, Prompt);

			foreach (ITPromptList list in new ITPromptList[] { Program.listPrompts, Program.listSubPrompts })
			{
				foreach (ITPrompt pr in list)
				{
					if (string.Compare(pr.NextPrompt.DesignValue, strOldName, true) == 0)
						pr.NextPrompt.DesignValue = strNewName;
					if (string.Compare(pr.ExitPrompt.DesignValue, strOldName, true) == 0)
						pr.ExitPrompt.DesignValue = strNewName;

					ITMultiPrompt multiPrompt = pr as ITMultiPrompt;
					if (multiPrompt != null)
					{
						foreach (ITElement el in multiPrompt.listElements)
						{
							ITStaticSubprompt subprompt = el as ITStaticSubprompt;
							if (subprompt != null && string.Compare(subprompt.ChildPrompt.DesignValue, strOldName, true) == 0)
								subprompt.ChildPrompt.DesignValue = strNewName;
							ITStaticPopup popup = el as ITStaticPopup;
							if (popup != null && string.Compare(popup.ChildPrompt.DesignValue, strOldName, true) == 0)
								popup.ChildPrompt.DesignValue = strNewName;
						}
					}
				}
			}

			Prompt.UpdateStringTablePrompt(strOldName, strNewName);

			List<ITProgramCore.FindProperty> listMatches = new List<ITProgramCore.FindProperty>();
			Program.SearchScriptsForText(listMatches, strOldName);
			Regex rxOldName = new Regex(@"(?<![\w.])" + Regex.Escape(strOldName) + @"(?!\w)", RegexOptions.IgnoreCase);
			List<ITProperty> listDone = new List<ITProperty>();
			foreach (ITProgramCore.FindProperty match in listMatches)
			{
				if (!listDone.Contains(match.Property))
				{
					listDone.Add(match.Property);
					match.Property.PropertyScript = rxOldName.Replace(match.Property.PropertyScript, strNewName);
				}
			}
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
			lblPromptName = new DevExpress.XtraEditors.LabelControl();
			tbPromptName = new DevExpress.XtraEditors.TextEdit();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)tbPromptName.Properties).BeginInit();
			SuspendLayout();
			lblPromptName.Location = new Point(12, 15);
			lblPromptName.Name = "lblPromptName";
			lblPromptName.Size = new Size(65, 13);
			lblPromptName.TabIndex = 0;
			lblPromptName.Text = "Prompt name:";
			tbPromptName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tbPromptName.Location = new Point(90, 12);
			tbPromptName.Name = "tbPromptName";
			tbPromptName.Size = new Size(222, 20);
			tbPromptName.TabIndex = 1;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(156, 46);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(237, 46);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(324, 81);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(tbPromptName);
			Controls.Add(lblPromptName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmRenamePrompt";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Rename Prompt";
			Load += new EventHandler(frmRenamePrompt_Load);
			((System.ComponentModel.ISupportInitialize)tbPromptName.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
