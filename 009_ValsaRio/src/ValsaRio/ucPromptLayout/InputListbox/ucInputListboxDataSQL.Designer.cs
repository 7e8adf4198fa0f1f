namespace ValsaRio.ucPromptLayout.InputListbox
{
    partial class ucInputListboxDataSQL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnDisplayField;
        private DevExpress.XtraEditors.ComboBoxEdit cbDisplayField;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnItemDataField;
        private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnQueryAppend;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton fnQueryOverride;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ucElementQuery ucElementQuery;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxDataSQL));
            ilFunction = new System.Windows.Forms.ImageList(components);
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            fnDisplayField = new PropertyScriptToolTipButton();
            cbDisplayField = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            fnItemDataField = new PropertyScriptToolTipButton();
            cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            fnQueryAppend = new PropertyScriptToolTipButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            fnQueryOverride = new PropertyScriptToolTipButton();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ucElementQuery = new ucElementQuery();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            ((System.Windows.Forms.Control)groupControl2).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbDisplayField.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbItemDataField.Properties).BeginInit();
            base.SuspendLayout();
            // 
            // ilFunction
            // 
            ilFunction.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
            ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl2
            // 
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)fnDisplayField);
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)cbDisplayField);
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)labelControl3);
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)fnItemDataField);
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)cbItemDataField);
            ((System.Windows.Forms.Control)groupControl2).Controls.Add((System.Windows.Forms.Control)labelControl2);
            ((System.Windows.Forms.Control)groupControl2).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)groupControl2).Name = "groupControl2";
            ((System.Windows.Forms.Control)groupControl2).Size = new System.Drawing.Size(344, 93);
            ((System.Windows.Forms.Control)groupControl2).TabIndex = 43;
            ((System.Windows.Forms.Control)groupControl2).Text = "Fields";
            // 
            // fnDisplayField
            // 
            ((DevExpress.XtraEditors.BaseButton)fnDisplayField).ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnDisplayField.ImageIndex = 0;
            fnDisplayField.ImageList = ilFunction;
            ((System.Windows.Forms.Control)fnDisplayField).Location = new System.Drawing.Point(306, 58);
            ((System.Windows.Forms.Control)fnDisplayField).Name = "fnDisplayField";
            ((System.Windows.Forms.Control)fnDisplayField).Size = new System.Drawing.Size(22, 20);
            ((System.Windows.Forms.Control)fnDisplayField).TabIndex = 47;
            ((System.Windows.Forms.Control)fnDisplayField).TabStop = false;
            ((System.Windows.Forms.Control)fnDisplayField).Click += new System.EventHandler(fnDisplayField_Click);
            // 
            // cbDisplayField
            // 
            ((System.Windows.Forms.Control)cbDisplayField).Location = new System.Drawing.Point(113, 58);
            ((System.Windows.Forms.Control)cbDisplayField).Name = "cbDisplayField";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbDisplayField.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbDisplayField.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ((System.Windows.Forms.Control)cbDisplayField).Size = new System.Drawing.Size(176, 20);
            ((System.Windows.Forms.Control)cbDisplayField).TabIndex = 46;
            cbDisplayField.SelectedIndexChanged += new System.EventHandler(cbDisplayField_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            ((System.Windows.Forms.Control)labelControl3).Location = new System.Drawing.Point(17, 61);
            ((System.Windows.Forms.Control)labelControl3).Name = "labelControl3";
            ((System.Windows.Forms.Control)labelControl3).Size = new System.Drawing.Size(80, 13);
            ((System.Windows.Forms.Control)labelControl3).TabIndex = 45;
            ((System.Windows.Forms.Control)labelControl3).Text = "Field for Display:";
            // 
            // fnItemDataField
            // 
            ((DevExpress.XtraEditors.BaseButton)fnItemDataField).ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnItemDataField.ImageIndex = 0;
            fnItemDataField.ImageList = ilFunction;
            ((System.Windows.Forms.Control)fnItemDataField).Location = new System.Drawing.Point(306, 32);
            ((System.Windows.Forms.Control)fnItemDataField).Name = "fnItemDataField";
            ((System.Windows.Forms.Control)fnItemDataField).Size = new System.Drawing.Size(22, 20);
            ((System.Windows.Forms.Control)fnItemDataField).TabIndex = 44;
            ((System.Windows.Forms.Control)fnItemDataField).TabStop = false;
            ((System.Windows.Forms.Control)fnItemDataField).Click += new System.EventHandler(fnItemDataField_Click);
            // 
            // cbItemDataField
            // 
            ((System.Windows.Forms.Control)cbItemDataField).Location = new System.Drawing.Point(113, 32);
            ((System.Windows.Forms.Control)cbItemDataField).Name = "cbItemDataField";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbItemDataField.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbItemDataField.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ((System.Windows.Forms.Control)cbItemDataField).Size = new System.Drawing.Size(176, 20);
            ((System.Windows.Forms.Control)cbItemDataField).TabIndex = 43;
            cbItemDataField.SelectedIndexChanged += new System.EventHandler(cbItemDataField_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            ((System.Windows.Forms.Control)labelControl2).Location = new System.Drawing.Point(17, 35);
            ((System.Windows.Forms.Control)labelControl2).Name = "labelControl2";
            ((System.Windows.Forms.Control)labelControl2).Size = new System.Drawing.Size(69, 13);
            ((System.Windows.Forms.Control)labelControl2).TabIndex = 42;
            ((System.Windows.Forms.Control)labelControl2).Text = "Field for Data:";
            // 
            // fnQueryAppend
            // 
            ((System.Windows.Forms.Control)fnQueryAppend).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ((DevExpress.XtraEditors.BaseButton)fnQueryAppend).ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnQueryAppend.ImageIndex = 0;
            fnQueryAppend.ImageList = ilFunction;
            ((System.Windows.Forms.Control)fnQueryAppend).Location = new System.Drawing.Point(266, 353);
            ((System.Windows.Forms.Control)fnQueryAppend).Name = "fnQueryAppend";
            ((System.Windows.Forms.Control)fnQueryAppend).Size = new System.Drawing.Size(22, 20);
            ((System.Windows.Forms.Control)fnQueryAppend).TabIndex = 42;
            ((System.Windows.Forms.Control)fnQueryAppend).TabStop = false;
            ((System.Windows.Forms.Control)fnQueryAppend).Click += new System.EventHandler(fnQueryAppend_Click);
            // 
            // labelControl1
            // 
            ((System.Windows.Forms.Control)labelControl1).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ((System.Windows.Forms.Control)labelControl1).Location = new System.Drawing.Point(171, 356);
            ((System.Windows.Forms.Control)labelControl1).Name = "labelControl1";
            ((System.Windows.Forms.Control)labelControl1).Size = new System.Drawing.Size(89, 13);
            ((System.Windows.Forms.Control)labelControl1).TabIndex = 41;
            ((System.Windows.Forms.Control)labelControl1).Text = "Append To Query:";
            // 
            // fnQueryOverride
            // 
            ((System.Windows.Forms.Control)fnQueryOverride).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ((DevExpress.XtraEditors.BaseButton)fnQueryOverride).ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnQueryOverride.ImageIndex = 0;
            fnQueryOverride.ImageList = ilFunction;
            ((System.Windows.Forms.Control)fnQueryOverride).Location = new System.Drawing.Point(88, 353);
            ((System.Windows.Forms.Control)fnQueryOverride).Name = "fnQueryOverride";
            ((System.Windows.Forms.Control)fnQueryOverride).Size = new System.Drawing.Size(22, 20);
            ((System.Windows.Forms.Control)fnQueryOverride).TabIndex = 40;
            ((System.Windows.Forms.Control)fnQueryOverride).TabStop = false;
            ((System.Windows.Forms.Control)fnQueryOverride).Click += new System.EventHandler(fnQueryOverride_Click);
            // 
            // labelControl6
            // 
            ((System.Windows.Forms.Control)labelControl6).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ((System.Windows.Forms.Control)labelControl6).Location = new System.Drawing.Point(3, 356);
            ((System.Windows.Forms.Control)labelControl6).Name = "labelControl6";
            ((System.Windows.Forms.Control)labelControl6).Size = new System.Drawing.Size(79, 13);
            ((System.Windows.Forms.Control)labelControl6).TabIndex = 39;
            ((System.Windows.Forms.Control)labelControl6).Text = "Override Query:";
            // 
            // ucElementQuery
            // 
            ((System.Windows.Forms.Control)this.ucElementQuery).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ((System.Windows.Forms.Control)this.ucElementQuery).Location = new System.Drawing.Point(0, 102);
            ((System.Windows.Forms.Control)this.ucElementQuery).Name = "ucElementQuery";
            ((System.Windows.Forms.Control)this.ucElementQuery).Size = new System.Drawing.Size(426, 245);
            this.ucElementQuery.SQL = "";
            ((System.Windows.Forms.Control)this.ucElementQuery).TabIndex = 38;
            this.ucElementQuery.ValList = (System.Collections.Generic.List<string>)resources.GetObject("ucElementQuery.ValList");
            this.ucElementQuery.SQLChanged += new ucElementQuery.SQLChangedEventHandler(ucElementQuery_SQLChanged);
            this.ucElementQuery.ValListChanged += new ucElementQuery.ValListChangedEventHandler(ucElementQuery_ValListChanged);
            this.ucElementQuery.FieldListChanged += new ucElementQuery.FieldListChangedEventHandler(ucElementQuery_FieldListChanged);
            // 
            // ucInputListboxDataSQL
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add((System.Windows.Forms.Control)groupControl2);
            base.Controls.Add((System.Windows.Forms.Control)fnQueryAppend);
            base.Controls.Add((System.Windows.Forms.Control)labelControl1);
            base.Controls.Add((System.Windows.Forms.Control)fnQueryOverride);
            base.Controls.Add((System.Windows.Forms.Control)labelControl6);
            base.Controls.Add((System.Windows.Forms.Control)this.ucElementQuery);
            base.Name = "ucInputListboxDataSQL";
            base.Size = new System.Drawing.Size(429, 376);
            this.Load += new System.EventHandler(ucInputListboxDataSQL_Load);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            ((System.Windows.Forms.Control)groupControl2).ResumeLayout(false);
            ((System.Windows.Forms.Control)groupControl2).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbDisplayField.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbItemDataField.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
