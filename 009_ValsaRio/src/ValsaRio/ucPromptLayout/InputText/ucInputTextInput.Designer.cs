namespace ValsaRio.ucPromptLayout.InputText
{
    partial class ucInputTextInput
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputTextInput));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbBarcodeScanner = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnBarcodeScanner = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbInputSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnSymbology = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnInputSource = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnDefaultResponse = new PropertyScriptToolTipButton();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnDefaultMode = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.fnSuppressKeypad = new PropertyScriptToolTipButton();
            this.chkSuppressKeypad = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbLimitKeys = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbKeyboardMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnLimitKeys = new PropertyScriptToolTipButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.fnFollowMask = new PropertyScriptToolTipButton();
            this.chkFollowMask = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.fnKeyboardMode = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.fnBlankPrompt = new PropertyScriptToolTipButton();
            this.tbBlankPrompt = new DevExpress.XtraEditors.TextEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.chkSelectOnFocus = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnSelectOnFocus = new PropertyScriptToolTipButton();
            this.fnAutocomplete = new PropertyScriptToolTipButton();
            this.chkAutocomplete = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressKeypad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyboardMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFollowMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlankPrompt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectOnFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutocomplete.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbBarcodeScanner);
            this.groupControl1.Controls.Add(this.fnBarcodeScanner);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.cbSymbology);
            this.groupControl1.Controls.Add(this.cbInputSource);
            this.groupControl1.Controls.Add(this.fnSymbology);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnInputSource);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(342, 114);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Input Source";
            // 
            // cbBarcodeScanner
            // 
            this.cbBarcodeScanner.Location = new System.Drawing.Point(102, 83);
            this.cbBarcodeScanner.Name = "cbBarcodeScanner";
            this.cbBarcodeScanner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBarcodeScanner.Size = new System.Drawing.Size(207, 20);
            this.cbBarcodeScanner.TabIndex = 37;
            this.cbBarcodeScanner.SelectedIndexChanged += new System.EventHandler(this.cbBarcodeScanner_SelectedIndexChanged);
            // 
            // fnBarcodeScanner
            // 
            this.fnBarcodeScanner.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBarcodeScanner.ImageIndex = 0;
            this.fnBarcodeScanner.ImageList = this.ilFunction;
            this.fnBarcodeScanner.Location = new System.Drawing.Point(315, 83);
            this.fnBarcodeScanner.Name = "fnBarcodeScanner";
            this.fnBarcodeScanner.Size = new System.Drawing.Size(22, 20);
            this.fnBarcodeScanner.TabIndex = 36;
            this.fnBarcodeScanner.TabStop = false;
            this.fnBarcodeScanner.Click += new System.EventHandler(this.fnBarcodeScanner_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 86);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(43, 13);
            this.labelControl9.TabIndex = 35;
            this.labelControl9.Text = "Scanner:";
            // 
            // cbSymbology
            // 
            this.cbSymbology.Location = new System.Drawing.Point(102, 57);
            this.cbSymbology.Name = "cbSymbology";
            this.cbSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSymbology.Size = new System.Drawing.Size(207, 20);
            this.cbSymbology.TabIndex = 34;
            this.cbSymbology.SelectedIndexChanged += new System.EventHandler(this.cbSymbology_SelectedIndexChanged);
            // 
            // cbInputSource
            // 
            this.cbInputSource.Location = new System.Drawing.Point(102, 31);
            this.cbInputSource.Name = "cbInputSource";
            this.cbInputSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInputSource.Size = new System.Drawing.Size(207, 20);
            this.cbInputSource.TabIndex = 33;
            this.cbInputSource.SelectedIndexChanged += new System.EventHandler(this.cbInputSource_SelectedIndexChanged);
            // 
            // fnSymbology
            // 
            this.fnSymbology.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSymbology.ImageIndex = 0;
            this.fnSymbology.ImageList = this.ilFunction;
            this.fnSymbology.Location = new System.Drawing.Point(315, 57);
            this.fnSymbology.Name = "fnSymbology";
            this.fnSymbology.Size = new System.Drawing.Size(22, 20);
            this.fnSymbology.TabIndex = 32;
            this.fnSymbology.TabStop = false;
            this.fnSymbology.Click += new System.EventHandler(this.fnSymbology_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Symbology:";
            // 
            // fnInputSource
            // 
            this.fnInputSource.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnInputSource.ImageIndex = 0;
            this.fnInputSource.ImageList = this.ilFunction;
            this.fnInputSource.Location = new System.Drawing.Point(315, 31);
            this.fnInputSource.Name = "fnInputSource";
            this.fnInputSource.Size = new System.Drawing.Size(22, 20);
            this.fnInputSource.TabIndex = 29;
            this.fnInputSource.TabStop = false;
            this.fnInputSource.Click += new System.EventHandler(this.fnInputSource_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Source:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.fnDefaultResponse);
            this.groupControl2.Controls.Add(this.tbDefaultResponse);
            this.groupControl2.Controls.Add(this.fnDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 123);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 84);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Response Defaults";
            // 
            // cbDefaultMode
            // 
            this.cbDefaultMode.Location = new System.Drawing.Point(102, 27);
            this.cbDefaultMode.Name = "cbDefaultMode";
            this.cbDefaultMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultMode.Size = new System.Drawing.Size(207, 20);
            this.cbDefaultMode.TabIndex = 36;
            this.cbDefaultMode.SelectedIndexChanged += new System.EventHandler(this.cbDefaultMode_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Default Response:";
            // 
            // fnDefaultResponse
            // 
            this.fnDefaultResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultResponse.ImageIndex = 0;
            this.fnDefaultResponse.ImageList = this.ilFunction;
            this.fnDefaultResponse.Location = new System.Drawing.Point(315, 53);
            this.fnDefaultResponse.Name = "fnDefaultResponse";
            this.fnDefaultResponse.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultResponse.TabIndex = 34;
            this.fnDefaultResponse.TabStop = false;
            this.fnDefaultResponse.Click += new System.EventHandler(this.fnDefaultResponse_Click);
            // 
            // tbDefaultResponse
            // 
            this.tbDefaultResponse.Location = new System.Drawing.Point(102, 53);
            this.tbDefaultResponse.Name = "tbDefaultResponse";
            this.tbDefaultResponse.Size = new System.Drawing.Size(207, 20);
            this.tbDefaultResponse.TabIndex = 33;
            this.tbDefaultResponse.EditValueChanged += new System.EventHandler(this.tbDefaultResponse_EditValueChanged);
            // 
            // fnDefaultMode
            // 
            this.fnDefaultMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultMode.ImageIndex = 0;
            this.fnDefaultMode.ImageList = this.ilFunction;
            this.fnDefaultMode.Location = new System.Drawing.Point(315, 27);
            this.fnDefaultMode.Name = "fnDefaultMode";
            this.fnDefaultMode.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultMode.TabIndex = 32;
            this.fnDefaultMode.TabStop = false;
            this.fnDefaultMode.Click += new System.EventHandler(this.fnDefaultMode_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Default Mode:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.fnAutocomplete);
            this.groupControl3.Controls.Add(this.chkAutocomplete);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.fnSuppressKeypad);
            this.groupControl3.Controls.Add(this.chkSuppressKeypad);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.cbLimitKeys);
            this.groupControl3.Controls.Add(this.cbKeyboardMode);
            this.groupControl3.Controls.Add(this.fnLimitKeys);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.fnFollowMask);
            this.groupControl3.Controls.Add(this.chkFollowMask);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.fnKeyboardMode);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Location = new System.Drawing.Point(3, 213);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(342, 156);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Keyboard Mode";
            // 
            // fnSuppressKeypad
            // 
            this.fnSuppressKeypad.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSuppressKeypad.ImageIndex = 0;
            this.fnSuppressKeypad.ImageList = this.ilFunction;
            this.fnSuppressKeypad.Location = new System.Drawing.Point(315, 104);
            this.fnSuppressKeypad.Name = "fnSuppressKeypad";
            this.fnSuppressKeypad.Size = new System.Drawing.Size(22, 20);
            this.fnSuppressKeypad.TabIndex = 46;
            this.fnSuppressKeypad.TabStop = false;
            this.fnSuppressKeypad.Click += new System.EventHandler(this.fnSuppressKeypad_Click);
            // 
            // chkSuppressKeypad
            // 
            this.chkSuppressKeypad.Location = new System.Drawing.Point(100, 105);
            this.chkSuppressKeypad.Name = "chkSuppressKeypad";
            this.chkSuppressKeypad.Properties.Caption = "";
            this.chkSuppressKeypad.Size = new System.Drawing.Size(24, 15);
            this.chkSuppressKeypad.TabIndex = 45;
            this.chkSuppressKeypad.CheckedChanged += new System.EventHandler(this.chkSuppressKeypad_CheckedChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 108);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(87, 13);
            this.labelControl10.TabIndex = 44;
            this.labelControl10.Text = "Suppress Keypad:";
            // 
            // cbLimitKeys
            // 
            this.cbLimitKeys.Location = new System.Drawing.Point(102, 78);
            this.cbLimitKeys.Name = "cbLimitKeys";
            this.cbLimitKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLimitKeys.Size = new System.Drawing.Size(207, 20);
            this.cbLimitKeys.TabIndex = 43;
            this.cbLimitKeys.SelectedIndexChanged += new System.EventHandler(this.cbLimitKeys_SelectedIndexChanged);
            // 
            // cbKeyboardMode
            // 
            this.cbKeyboardMode.Location = new System.Drawing.Point(102, 27);
            this.cbKeyboardMode.Name = "cbKeyboardMode";
            this.cbKeyboardMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbKeyboardMode.Size = new System.Drawing.Size(207, 20);
            this.cbKeyboardMode.TabIndex = 42;
            this.cbKeyboardMode.SelectedIndexChanged += new System.EventHandler(this.cbKeyboardMode_SelectedIndexChanged);
            // 
            // fnLimitKeys
            // 
            this.fnLimitKeys.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnLimitKeys.ImageIndex = 0;
            this.fnLimitKeys.ImageList = this.ilFunction;
            this.fnLimitKeys.Location = new System.Drawing.Point(315, 78);
            this.fnLimitKeys.Name = "fnLimitKeys";
            this.fnLimitKeys.Size = new System.Drawing.Size(22, 20);
            this.fnLimitKeys.TabIndex = 41;
            this.fnLimitKeys.TabStop = false;
            this.fnLimitKeys.Click += new System.EventHandler(this.fnLimitKeys_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 81);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(51, 13);
            this.labelControl7.TabIndex = 39;
            this.labelControl7.Text = "Limit Keys:";
            // 
            // fnFollowMask
            // 
            this.fnFollowMask.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFollowMask.ImageIndex = 0;
            this.fnFollowMask.ImageList = this.ilFunction;
            this.fnFollowMask.Location = new System.Drawing.Point(315, 52);
            this.fnFollowMask.Name = "fnFollowMask";
            this.fnFollowMask.Size = new System.Drawing.Size(22, 20);
            this.fnFollowMask.TabIndex = 38;
            this.fnFollowMask.TabStop = false;
            this.fnFollowMask.Click += new System.EventHandler(this.fnFollowMask_Click);
            // 
            // chkFollowMask
            // 
            this.chkFollowMask.Location = new System.Drawing.Point(100, 53);
            this.chkFollowMask.Name = "chkFollowMask";
            this.chkFollowMask.Properties.Caption = "";
            this.chkFollowMask.Size = new System.Drawing.Size(24, 15);
            this.chkFollowMask.TabIndex = 37;
            this.chkFollowMask.CheckedChanged += new System.EventHandler(this.chkFollowMask_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 56);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(90, 13);
            this.labelControl6.TabIndex = 36;
            this.labelControl6.Text = "Follow Input Mask:";
            // 
            // fnKeyboardMode
            // 
            this.fnKeyboardMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnKeyboardMode.ImageIndex = 0;
            this.fnKeyboardMode.ImageList = this.ilFunction;
            this.fnKeyboardMode.Location = new System.Drawing.Point(315, 27);
            this.fnKeyboardMode.Name = "fnKeyboardMode";
            this.fnKeyboardMode.Size = new System.Drawing.Size(22, 20);
            this.fnKeyboardMode.TabIndex = 35;
            this.fnKeyboardMode.TabStop = false;
            this.fnKeyboardMode.Click += new System.EventHandler(this.fnKeyboardMode_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(79, 13);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "Keyboard Mode:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Controls.Add(this.fnBlankPrompt);
            this.groupControl4.Controls.Add(this.tbBlankPrompt);
            this.groupControl4.Location = new System.Drawing.Point(3, 375);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 63);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.Text = "Blank Prompt";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(66, 13);
            this.labelControl8.TabIndex = 38;
            this.labelControl8.Text = "Blank Prompt:";
            // 
            // fnBlankPrompt
            // 
            this.fnBlankPrompt.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBlankPrompt.ImageIndex = 0;
            this.fnBlankPrompt.ImageList = this.ilFunction;
            this.fnBlankPrompt.Location = new System.Drawing.Point(315, 29);
            this.fnBlankPrompt.Name = "fnBlankPrompt";
            this.fnBlankPrompt.Size = new System.Drawing.Size(22, 20);
            this.fnBlankPrompt.TabIndex = 37;
            this.fnBlankPrompt.TabStop = false;
            this.fnBlankPrompt.Click += new System.EventHandler(this.fnBlankPrompt_Click);
            // 
            // tbBlankPrompt
            // 
            this.tbBlankPrompt.Location = new System.Drawing.Point(102, 29);
            this.tbBlankPrompt.Name = "tbBlankPrompt";
            this.tbBlankPrompt.Size = new System.Drawing.Size(207, 20);
            this.tbBlankPrompt.TabIndex = 36;
            this.tbBlankPrompt.EditValueChanged += new System.EventHandler(this.tbBlankPrompt_EditValueChanged);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.chkSelectOnFocus);
            this.groupControl5.Controls.Add(this.labelControl11);
            this.groupControl5.Controls.Add(this.fnSelectOnFocus);
            this.groupControl5.Location = new System.Drawing.Point(3, 444);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(342, 63);
            this.groupControl5.TabIndex = 4;
            this.groupControl5.Text = "Automatic Text Selection";
            // 
            // chkSelectOnFocus
            // 
            this.chkSelectOnFocus.Location = new System.Drawing.Point(100, 29);
            this.chkSelectOnFocus.Name = "chkSelectOnFocus";
            this.chkSelectOnFocus.Properties.Caption = "";
            this.chkSelectOnFocus.Size = new System.Drawing.Size(24, 15);
            this.chkSelectOnFocus.TabIndex = 46;
            this.chkSelectOnFocus.CheckedChanged += new System.EventHandler(this.chkSelectOnFocus_CheckedChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 32);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(79, 13);
            this.labelControl11.TabIndex = 38;
            this.labelControl11.Text = "Select on Focus:";
            // 
            // fnSelectOnFocus
            // 
            this.fnSelectOnFocus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSelectOnFocus.ImageIndex = 0;
            this.fnSelectOnFocus.ImageList = this.ilFunction;
            this.fnSelectOnFocus.Location = new System.Drawing.Point(315, 29);
            this.fnSelectOnFocus.Name = "fnSelectOnFocus";
            this.fnSelectOnFocus.Size = new System.Drawing.Size(22, 20);
            this.fnSelectOnFocus.TabIndex = 37;
            this.fnSelectOnFocus.TabStop = false;
            this.fnSelectOnFocus.Click += new System.EventHandler(this.fnSelectOnFocus_Click);
            // 
            // fnAutocomplete
            // 
            this.fnAutocomplete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAutocomplete.ImageIndex = 0;
            this.fnAutocomplete.ImageList = this.ilFunction;
            this.fnAutocomplete.Location = new System.Drawing.Point(315, 129);
            this.fnAutocomplete.Name = "fnAutocomplete";
            this.fnAutocomplete.Size = new System.Drawing.Size(22, 20);
            this.fnAutocomplete.TabIndex = 49;
            this.fnAutocomplete.TabStop = false;
            this.fnAutocomplete.Click += new System.EventHandler(this.fnAutocomplete_Click);
            // 
            // chkAutocomplete
            // 
            this.chkAutocomplete.Location = new System.Drawing.Point(100, 130);
            this.chkAutocomplete.Name = "chkAutocomplete";
            this.chkAutocomplete.Properties.Caption = "";
            this.chkAutocomplete.Size = new System.Drawing.Size(24, 15);
            this.chkAutocomplete.TabIndex = 48;
            this.chkAutocomplete.CheckedChanged += new System.EventHandler(this.chkAutocomplete_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(5, 133);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(70, 13);
            this.labelControl12.TabIndex = 47;
            this.labelControl12.Text = "Autocomplete:";
            // 
            // ucInputTextInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputTextInput";
            this.Size = new System.Drawing.Size(348, 510);
            this.Load += new System.EventHandler(this.ucInputTextInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressKeypad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyboardMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFollowMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlankPrompt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectOnFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutocomplete.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ImageList ilFunction;
        private PropertyScriptToolTipButton fnInputSource;
        private PropertyScriptToolTipButton fnSymbology;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private DevExpress.XtraEditors.TextEdit tbDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton fnLimitKeys;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private PropertyScriptToolTipButton fnFollowMask;
        private DevExpress.XtraEditors.CheckEdit chkFollowMask;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private PropertyScriptToolTipButton fnKeyboardMode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbInputSource;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbSymbology;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultMode;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbLimitKeys;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbKeyboardMode;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private PropertyScriptToolTipButton fnBlankPrompt;
        private DevExpress.XtraEditors.TextEdit tbBlankPrompt;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbBarcodeScanner;
        private PropertyScriptToolTipButton fnBarcodeScanner;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private PropertyScriptToolTipButton fnSuppressKeypad;
        private DevExpress.XtraEditors.CheckEdit chkSuppressKeypad;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.CheckEdit chkSelectOnFocus;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PropertyScriptToolTipButton fnSelectOnFocus;
        private PropertyScriptToolTipButton fnAutocomplete;
        private DevExpress.XtraEditors.CheckEdit chkAutocomplete;
        private DevExpress.XtraEditors.LabelControl labelControl12;
    }
}
