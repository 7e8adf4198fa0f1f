using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;

namespace ValsaRio.ucPromptLayout.StaticPopup
{
	partial class ucStaticPopupProperties
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticPopupProperties));
			tooltipCtrl = new ToolTipController(components);
			ilFunction = new ImageList(components);
			xtraScrollableControlPopup = new XtraScrollableControl();
			groupControl1 = new GroupControl();
			tbPopupCaption = new TextEdit();
			fnPopupCaption = new PropertyScriptToolTipButton();
			btnCancelScript = new PropertyScriptToolTipButton();
			btnAcceptScript = new PropertyScriptToolTipButton();
			labelControl3 = new LabelControl();
			cbSelectLayout = new ComboBoxEdit();
			btnChangeElementName = new SimpleButton();
			labelControl2 = new LabelControl();
			labelControl1 = new LabelControl();
			cbChildPrompt = new ComboBoxEdit();
			labelControl15 = new LabelControl();
			tbElementName = new TextEdit();
			xtraScrollableControlPopup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tbPopupCaption.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbSelectLayout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbChildPrompt.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbElementName.Properties).BeginInit();
			SuspendLayout();
			//
			// tooltipCtrl
			//
			tooltipCtrl.BeforeShow += tooltipCtrl_BeforeShow;
			//
			// ilFunction
			//
			ilFunction.ImageStream = ((ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			//
			// xtraScrollableControlPopup
			//
			xtraScrollableControlPopup.Controls.Add(groupControl1);
			xtraScrollableControlPopup.Dock = DockStyle.Fill;
			xtraScrollableControlPopup.Location = new System.Drawing.Point(0, 0);
			xtraScrollableControlPopup.Name = "xtraScrollableControlPopup";
			xtraScrollableControlPopup.Size = new System.Drawing.Size(379, 216);
			xtraScrollableControlPopup.TabIndex = 2;
			//
			// groupControl1
			//
			groupControl1.Controls.Add(tbPopupCaption);
			groupControl1.Controls.Add(fnPopupCaption);
			groupControl1.Controls.Add(btnCancelScript);
			groupControl1.Controls.Add(btnAcceptScript);
			groupControl1.Controls.Add(labelControl3);
			groupControl1.Controls.Add(cbSelectLayout);
			groupControl1.Controls.Add(btnChangeElementName);
			groupControl1.Controls.Add(labelControl2);
			groupControl1.Controls.Add(labelControl1);
			groupControl1.Controls.Add(cbChildPrompt);
			groupControl1.Controls.Add(labelControl15);
			groupControl1.Controls.Add(tbElementName);
			groupControl1.Location = new System.Drawing.Point(3, 3);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new System.Drawing.Size(369, 208);
			groupControl1.TabIndex = 33;
			groupControl1.Text = "Popup Settings";
			//
			// tbPopupCaption
			//
			tbPopupCaption.Location = new System.Drawing.Point(102, 106);
			tbPopupCaption.Name = "tbPopupCaption";
			tbPopupCaption.Size = new System.Drawing.Size(234, 20);
			tbPopupCaption.TabIndex = 47;
			tbPopupCaption.EditValueChanged += tbPopupCaption_EditValueChanged;
			//
			// fnPopupCaption
			//
			fnPopupCaption.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			fnPopupCaption.ImageIndex = 0;
			fnPopupCaption.ImageList = ilFunction;
			fnPopupCaption.Location = new System.Drawing.Point(342, 106);
			fnPopupCaption.Name = "fnPopupCaption";
			fnPopupCaption.Size = new System.Drawing.Size(22, 20);
			fnPopupCaption.TabIndex = 46;
			fnPopupCaption.TabStop = false;
			fnPopupCaption.ToolTipController = tooltipCtrl;
			fnPopupCaption.Click += fnPopupCaption_Click;
			//
			// btnCancelScript
			//
			btnCancelScript.Appearance.Options.UseTextOptions = true;
			btnCancelScript.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnCancelScript.ImageIndex = 0;
			btnCancelScript.ImageList = ilFunction;
			btnCancelScript.Location = new System.Drawing.Point(102, 168);
			btnCancelScript.Name = "btnCancelScript";
			btnCancelScript.Size = new System.Drawing.Size(136, 30);
			btnCancelScript.TabIndex = 44;
			btnCancelScript.Text = "Cancel Script";
			btnCancelScript.ToolTipController = tooltipCtrl;
			btnCancelScript.Click += btnCancelScript_Click;
			//
			// btnAcceptScript
			//
			btnAcceptScript.Appearance.Options.UseTextOptions = true;
			btnAcceptScript.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnAcceptScript.ImageIndex = 0;
			btnAcceptScript.ImageList = ilFunction;
			btnAcceptScript.Location = new System.Drawing.Point(102, 132);
			btnAcceptScript.Name = "btnAcceptScript";
			btnAcceptScript.Size = new System.Drawing.Size(136, 30);
			btnAcceptScript.TabIndex = 43;
			btnAcceptScript.Text = "Accept Script";
			btnAcceptScript.ToolTipController = tooltipCtrl;
			btnAcceptScript.Click += btnAcceptScript_Click;
			//
			// labelControl3
			//
			labelControl3.Location = new System.Drawing.Point(16, 109);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new System.Drawing.Size(41, 13);
			labelControl3.TabIndex = 45;
			labelControl3.Text = "Caption:";
			//
			// cbSelectLayout
			//
			cbSelectLayout.Location = new System.Drawing.Point(102, 80);
			cbSelectLayout.Name = "cbSelectLayout";
			cbSelectLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cbSelectLayout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cbSelectLayout.Size = new System.Drawing.Size(234, 20);
			cbSelectLayout.TabIndex = 42;
			cbSelectLayout.SelectedIndexChanged += cbSelectLayout_SelectedIndexChanged;
			//
			// btnChangeElementName
			//
			btnChangeElementName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnChangeElementName.Image = Properties.Resources.Rename_16;
			btnChangeElementName.Location = new System.Drawing.Point(342, 28);
			btnChangeElementName.Name = "btnChangeElementName";
			btnChangeElementName.Size = new System.Drawing.Size(20, 16);
			btnChangeElementName.TabIndex = 2;
			btnChangeElementName.Text = ">";
			btnChangeElementName.ToolTip = "Click to rename the element";
			btnChangeElementName.Click += btnChangeElementName_Click;
			//
			// labelControl2
			//
			labelControl2.Location = new System.Drawing.Point(16, 83);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new System.Drawing.Size(37, 13);
			labelControl2.TabIndex = 41;
			labelControl2.Text = "Layout:";
			//
			// labelControl1
			//
			labelControl1.Location = new System.Drawing.Point(16, 31);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(72, 13);
			labelControl1.TabIndex = 1;
			labelControl1.Text = "Element Name:";
			//
			// cbChildPrompt
			//
			cbChildPrompt.Location = new System.Drawing.Point(102, 54);
			cbChildPrompt.Name = "cbChildPrompt";
			cbChildPrompt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cbChildPrompt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cbChildPrompt.Size = new System.Drawing.Size(234, 20);
			cbChildPrompt.TabIndex = 38;
			cbChildPrompt.SelectedIndexChanged += cbChildPrompt_SelectedIndexChanged;
			//
			// labelControl15
			//
			labelControl15.Location = new System.Drawing.Point(16, 57);
			labelControl15.Name = "labelControl15";
			labelControl15.Size = new System.Drawing.Size(64, 13);
			labelControl15.TabIndex = 34;
			labelControl15.Text = "Child Prompt:";
			//
			// tbElementName
			//
			tbElementName.Location = new System.Drawing.Point(102, 28);
			tbElementName.Name = "tbElementName";
			tbElementName.Properties.MaxLength = 100;
			tbElementName.Properties.ReadOnly = true;
			tbElementName.Size = new System.Drawing.Size(234, 20);
			tbElementName.TabIndex = 0;
			//
			// ucStaticPopupProperties
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(xtraScrollableControlPopup);
			Name = "ucStaticPopupProperties";
			Size = new System.Drawing.Size(379, 216);
			Load += ucStaticPopupProperties_Load;
			xtraScrollableControlPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)tbPopupCaption.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbSelectLayout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbChildPrompt.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbElementName.Properties).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
