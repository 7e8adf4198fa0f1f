using DevExpress.XtraEditors;
namespace ValsaRio.ucPromptLayout.InputText
{
    partial class ucInputTextValidation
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputTextValidation));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkStoreMask = new DevExpress.XtraEditors.CheckEdit();
            this.tbInputMask = new DevExpress.XtraEditors.TextEdit();
            this.fnStoreMask = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnInputMask = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.chkStoreFirstChar = new DevExpress.XtraEditors.CheckEdit();
            this.fnStoreFirstChar = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbFirstChar = new DevExpress.XtraEditors.TextEdit();
            this.fnFirstChar = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tbLowestResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnLowestResponse = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbHighestResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnHighestResponse = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkRangeChecking = new DevExpress.XtraEditors.CheckEdit();
            this.fnRangeChecking = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkValidateOnLoseFocus = new DevExpress.XtraEditors.CheckEdit();
            this.fnValidateOnLoseFocus = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbInputMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreFirstChar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstChar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLowestResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHighestResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRangeChecking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.chkStoreMask);
            this.groupControl1.Controls.Add(this.tbInputMask);
            this.groupControl1.Controls.Add(this.fnStoreMask);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnInputMask);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(342, 98);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Input Mask";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(212, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(97, 33);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "Mask: #=Number @=Alpha $=Any";
            // 
            // chkStoreMask
            // 
            this.chkStoreMask.Location = new System.Drawing.Point(164, 57);
            this.chkStoreMask.Name = "chkStoreMask";
            this.chkStoreMask.Properties.Caption = "";
            this.chkStoreMask.Size = new System.Drawing.Size(24, 19);
            this.chkStoreMask.TabIndex = 36;
            this.chkStoreMask.CheckedChanged += new System.EventHandler(this.chkStoreMask_CheckedChanged);
            // 
            // tbInputMask
            // 
            this.tbInputMask.Location = new System.Drawing.Point(166, 31);
            this.tbInputMask.Name = "tbInputMask";
            this.tbInputMask.Size = new System.Drawing.Size(143, 20);
            this.tbInputMask.TabIndex = 35;
            this.tbInputMask.EditValueChanged += new System.EventHandler(this.tbInputMask_EditValueChanged);
            // 
            // fnStoreMask
            // 
            this.fnStoreMask.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnStoreMask.ImageIndex = 0;
            this.fnStoreMask.ImageList = this.ilFunction;
            this.fnStoreMask.Location = new System.Drawing.Point(315, 57);
            this.fnStoreMask.Name = "fnStoreMask";
            this.fnStoreMask.Size = new System.Drawing.Size(22, 20);
            this.fnStoreMask.TabIndex = 32;
            this.fnStoreMask.TabStop = false;
            this.fnStoreMask.Click += new System.EventHandler(this.fnStoreMask_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(22, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(117, 34);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Store Mask Characters with Response:";
            // 
            // fnInputMask
            // 
            this.fnInputMask.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnInputMask.ImageIndex = 0;
            this.fnInputMask.ImageList = this.ilFunction;
            this.fnInputMask.Location = new System.Drawing.Point(315, 31);
            this.fnInputMask.Name = "fnInputMask";
            this.fnInputMask.Size = new System.Drawing.Size(22, 20);
            this.fnInputMask.TabIndex = 29;
            this.fnInputMask.TabStop = false;
            this.fnInputMask.Click += new System.EventHandler(this.fnInputMask_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Input Mask:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.chkStoreFirstChar);
            this.groupControl2.Controls.Add(this.fnStoreFirstChar);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.tbFirstChar);
            this.groupControl2.Controls.Add(this.fnFirstChar);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(3, 107);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 85);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "First Character";
            // 
            // chkStoreFirstChar
            // 
            this.chkStoreFirstChar.Location = new System.Drawing.Point(164, 53);
            this.chkStoreFirstChar.Name = "chkStoreFirstChar";
            this.chkStoreFirstChar.Properties.Caption = "";
            this.chkStoreFirstChar.Size = new System.Drawing.Size(24, 19);
            this.chkStoreFirstChar.TabIndex = 41;
            this.chkStoreFirstChar.CheckedChanged += new System.EventHandler(this.chkStoreFirstChar_CheckedChanged);
            // 
            // fnStoreFirstChar
            // 
            this.fnStoreFirstChar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnStoreFirstChar.ImageIndex = 0;
            this.fnStoreFirstChar.ImageList = this.ilFunction;
            this.fnStoreFirstChar.Location = new System.Drawing.Point(315, 53);
            this.fnStoreFirstChar.Name = "fnStoreFirstChar";
            this.fnStoreFirstChar.Size = new System.Drawing.Size(22, 20);
            this.fnStoreFirstChar.TabIndex = 40;
            this.fnStoreFirstChar.TabStop = false;
            this.fnStoreFirstChar.Click += new System.EventHandler(this.fnStoreFirstChar_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 56);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(153, 13);
            this.labelControl5.TabIndex = 39;
            this.labelControl5.Text = "Store First Char with Response:";
            // 
            // tbFirstChar
            // 
            this.tbFirstChar.Location = new System.Drawing.Point(166, 27);
            this.tbFirstChar.Name = "tbFirstChar";
            this.tbFirstChar.Properties.MaxLength = 1;
            this.tbFirstChar.Size = new System.Drawing.Size(37, 20);
            this.tbFirstChar.TabIndex = 38;
            this.tbFirstChar.EditValueChanged += new System.EventHandler(this.tbFirstChar_EditValueChanged);
            // 
            // fnFirstChar
            // 
            this.fnFirstChar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnFirstChar.ImageIndex = 0;
            this.fnFirstChar.ImageList = this.ilFunction;
            this.fnFirstChar.Location = new System.Drawing.Point(315, 27);
            this.fnFirstChar.Name = "fnFirstChar";
            this.fnFirstChar.Size = new System.Drawing.Size(22, 20);
            this.fnFirstChar.TabIndex = 37;
            this.fnFirstChar.TabStop = false;
            this.fnFirstChar.Click += new System.EventHandler(this.fnFirstChar_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(92, 13);
            this.labelControl4.TabIndex = 36;
            this.labelControl4.Text = "Require Character:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tbLowestResponse);
            this.groupControl3.Controls.Add(this.fnLowestResponse);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.tbHighestResponse);
            this.groupControl3.Controls.Add(this.fnHighestResponse);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.chkRangeChecking);
            this.groupControl3.Controls.Add(this.fnRangeChecking);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Location = new System.Drawing.Point(3, 198);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(342, 109);
            this.groupControl3.TabIndex = 3;
            this.groupControl3.Text = "Response Range Checking";
            // 
            // tbLowestResponse
            // 
            this.tbLowestResponse.Location = new System.Drawing.Point(166, 78);
            this.tbLowestResponse.Name = "tbLowestResponse";
            this.tbLowestResponse.Size = new System.Drawing.Size(143, 20);
            this.tbLowestResponse.TabIndex = 50;
            this.tbLowestResponse.EditValueChanged += new System.EventHandler(this.tbLowestResponse_EditValueChanged);
            // 
            // fnLowestResponse
            // 
            this.fnLowestResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnLowestResponse.ImageIndex = 0;
            this.fnLowestResponse.ImageList = this.ilFunction;
            this.fnLowestResponse.Location = new System.Drawing.Point(315, 78);
            this.fnLowestResponse.Name = "fnLowestResponse";
            this.fnLowestResponse.Size = new System.Drawing.Size(22, 20);
            this.fnLowestResponse.TabIndex = 49;
            this.fnLowestResponse.TabStop = false;
            this.fnLowestResponse.Click += new System.EventHandler(this.fnLowestResponse_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 81);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(117, 13);
            this.labelControl8.TabIndex = 48;
            this.labelControl8.Text = "Lowest Response Value:";
            // 
            // tbHighestResponse
            // 
            this.tbHighestResponse.Location = new System.Drawing.Point(166, 52);
            this.tbHighestResponse.Name = "tbHighestResponse";
            this.tbHighestResponse.Size = new System.Drawing.Size(143, 20);
            this.tbHighestResponse.TabIndex = 47;
            this.tbHighestResponse.EditValueChanged += new System.EventHandler(this.tbHighestResponse_EditValueChanged);
            // 
            // fnHighestResponse
            // 
            this.fnHighestResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnHighestResponse.ImageIndex = 0;
            this.fnHighestResponse.ImageList = this.ilFunction;
            this.fnHighestResponse.Location = new System.Drawing.Point(315, 52);
            this.fnHighestResponse.Name = "fnHighestResponse";
            this.fnHighestResponse.Size = new System.Drawing.Size(22, 20);
            this.fnHighestResponse.TabIndex = 46;
            this.fnHighestResponse.TabStop = false;
            this.fnHighestResponse.Click += new System.EventHandler(this.fnHighestResponse_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 55);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(119, 13);
            this.labelControl7.TabIndex = 45;
            this.labelControl7.Text = "Highest Response Value:";
            // 
            // chkRangeChecking
            // 
            this.chkRangeChecking.Location = new System.Drawing.Point(164, 27);
            this.chkRangeChecking.Name = "chkRangeChecking";
            this.chkRangeChecking.Properties.Caption = "";
            this.chkRangeChecking.Size = new System.Drawing.Size(24, 19);
            this.chkRangeChecking.TabIndex = 44;
            this.chkRangeChecking.CheckedChanged += new System.EventHandler(this.chkRangeChecking_CheckedChanged);
            // 
            // fnRangeChecking
            // 
            this.fnRangeChecking.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnRangeChecking.ImageIndex = 0;
            this.fnRangeChecking.ImageList = this.ilFunction;
            this.fnRangeChecking.Location = new System.Drawing.Point(315, 27);
            this.fnRangeChecking.Name = "fnRangeChecking";
            this.fnRangeChecking.Size = new System.Drawing.Size(22, 20);
            this.fnRangeChecking.TabIndex = 43;
            this.fnRangeChecking.TabStop = false;
            this.fnRangeChecking.Click += new System.EventHandler(this.fnRangeChecking_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 30);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(116, 13);
            this.labelControl6.TabIndex = 42;
            this.labelControl6.Text = "Enable Range Checking:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.chkValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.fnValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Location = new System.Drawing.Point(3, 313);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 59);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = "Process Validations";
            // 
            // chkValidateOnLoseFocus
            // 
            this.chkValidateOnLoseFocus.Location = new System.Drawing.Point(164, 27);
            this.chkValidateOnLoseFocus.Name = "chkValidateOnLoseFocus";
            this.chkValidateOnLoseFocus.Properties.Caption = "";
            this.chkValidateOnLoseFocus.Size = new System.Drawing.Size(24, 19);
            this.chkValidateOnLoseFocus.TabIndex = 47;
            this.chkValidateOnLoseFocus.CheckedChanged += new System.EventHandler(this.chkValidateOnLoseFocus_CheckedChanged);
            // 
            // fnValidateOnLoseFocus
            // 
            this.fnValidateOnLoseFocus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnValidateOnLoseFocus.ImageIndex = 0;
            this.fnValidateOnLoseFocus.ImageList = this.ilFunction;
            this.fnValidateOnLoseFocus.Location = new System.Drawing.Point(315, 27);
            this.fnValidateOnLoseFocus.Name = "fnValidateOnLoseFocus";
            this.fnValidateOnLoseFocus.Size = new System.Drawing.Size(22, 20);
            this.fnValidateOnLoseFocus.TabIndex = 46;
            this.fnValidateOnLoseFocus.TabStop = false;
            this.fnValidateOnLoseFocus.Click += new System.EventHandler(this.fnValidateOnLoseFocus_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 30);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(135, 13);
            this.labelControl9.TabIndex = 45;
            this.labelControl9.Text = "Validate when Losing Focus:";
            // 
            // ucInputTextValidation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputTextValidation";
            this.Size = new System.Drawing.Size(351, 380);
            this.Load += new System.EventHandler(this.ucInputTextValidation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbInputMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreFirstChar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstChar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLowestResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHighestResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRangeChecking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkStoreMask;
        private DevExpress.XtraEditors.TextEdit tbInputMask;
        private PropertyScriptToolTipButton fnStoreMask;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnInputMask;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chkStoreFirstChar;
        private PropertyScriptToolTipButton fnStoreFirstChar;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbFirstChar;
        private PropertyScriptToolTipButton fnFirstChar;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit tbLowestResponse;
        private PropertyScriptToolTipButton fnLowestResponse;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbHighestResponse;
        private PropertyScriptToolTipButton fnHighestResponse;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkRangeChecking;
        private PropertyScriptToolTipButton fnRangeChecking;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkValidateOnLoseFocus;
        private PropertyScriptToolTipButton fnValidateOnLoseFocus;
        private DevExpress.XtraEditors.LabelControl labelControl9;
    }
}
