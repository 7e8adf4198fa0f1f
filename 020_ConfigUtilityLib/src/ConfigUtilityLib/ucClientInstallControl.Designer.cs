namespace ConfigUtilityLib
{
    partial class ucClientInstallControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lbNoRAPI = new DevExpress.XtraEditors.LabelControl();
            lbInstallLocation = new DevExpress.XtraEditors.LabelControl();
            cbInstallLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            btnInstallWM = new DevExpress.XtraEditors.SimpleButton();
            progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            lbResult = new DevExpress.XtraEditors.LabelControl();
            marqueeBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            btnAPK = new DevExpress.XtraEditors.SimpleButton();
            cbCopyAPKTo = new DevExpress.XtraEditors.ComboBoxEdit();
            lbCopyAPKTo = new DevExpress.XtraEditors.LabelControl();
            timerAndroid = new System.Windows.Forms.Timer(components);
            selectDevice = new ucSelectDevice();
            ((System.ComponentModel.ISupportInitialize)cbInstallLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)marqueeBar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbCopyAPKTo.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl2.Location = new System.Drawing.Point(19, 15);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(135, 19);
            labelControl2.TabIndex = 5;
            labelControl2.Text = "Select your Device:";
            // 
            // lbNoRAPI
            // 
            lbNoRAPI.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbNoRAPI.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbNoRAPI.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lbNoRAPI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lbNoRAPI.Location = new System.Drawing.Point(19, 92);
            lbNoRAPI.Name = "lbNoRAPI";
            lbNoRAPI.Size = new System.Drawing.Size(432, 132);
            lbNoRAPI.TabIndex = 7;
            lbNoRAPI.Text = "??";
            // 
            // lbInstallLocation
            // 
            lbInstallLocation.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbInstallLocation.Location = new System.Drawing.Point(19, 92);
            lbInstallLocation.Name = "lbInstallLocation";
            lbInstallLocation.Size = new System.Drawing.Size(113, 19);
            lbInstallLocation.TabIndex = 8;
            lbInstallLocation.Text = "Install Location:";
            // 
            // cbInstallLocation
            // 
            cbInstallLocation.Location = new System.Drawing.Point(19, 117);
            cbInstallLocation.Name = "cbInstallLocation";
            cbInstallLocation.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbInstallLocation.Properties.Appearance.Options.UseFont = true;
            cbInstallLocation.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbInstallLocation.Properties.AppearanceDropDown.Options.UseFont = true;
            cbInstallLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbInstallLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbInstallLocation.Size = new System.Drawing.Size(432, 26);
            cbInstallLocation.TabIndex = 9;
            // 
            // btnInstallWM
            // 
            btnInstallWM.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnInstallWM.Appearance.Options.UseFont = true;
            btnInstallWM.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnInstallWM.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            btnInstallWM.Location = new System.Drawing.Point(168, 186);
            btnInstallWM.Name = "btnInstallWM";
            btnInstallWM.Size = new System.Drawing.Size(132, 38);
            btnInstallWM.TabIndex = 10;
            btnInstallWM.Text = "Install Client";
            btnInstallWM.Click += btnInstallWM_Click;
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(19, 240);
            progressBar.Name = "progressBar";
            progressBar.Properties.PercentView = false;
            progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            progressBar.Properties.ShowTitle = true;
            progressBar.ShowProgressInTaskBar = true;
            progressBar.Size = new System.Drawing.Size(432, 25);
            progressBar.TabIndex = 11;
            progressBar.CustomDisplayText += progressBar_CustomDisplayText;
            // 
            // lbResult
            // 
            lbResult.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbResult.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lbResult.Location = new System.Drawing.Point(19, 240);
            lbResult.Name = "lbResult";
            lbResult.Size = new System.Drawing.Size(432, 19);
            lbResult.TabIndex = 12;
            lbResult.Text = "??";
            // 
            // marqueeBar
            // 
            marqueeBar.EditValue = "";
            marqueeBar.Location = new System.Drawing.Point(19, 240);
            marqueeBar.Name = "marqueeBar";
            marqueeBar.Properties.ShowTitle = true;
            marqueeBar.Size = new System.Drawing.Size(432, 25);
            marqueeBar.TabIndex = 13;
            // 
            // btnAPK
            // 
            btnAPK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnAPK.Appearance.Options.UseFont = true;
            btnAPK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnAPK.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            btnAPK.Location = new System.Drawing.Point(168, 186);
            btnAPK.Name = "btnAPK";
            btnAPK.Size = new System.Drawing.Size(132, 38);
            btnAPK.TabIndex = 14;
            btnAPK.Text = "Copy APK";
            btnAPK.Click += btnAPK_Click;
            // 
            // cbCopyAPKTo
            // 
            cbCopyAPKTo.Location = new System.Drawing.Point(19, 117);
            cbCopyAPKTo.Name = "cbCopyAPKTo";
            cbCopyAPKTo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbCopyAPKTo.Properties.Appearance.Options.UseFont = true;
            cbCopyAPKTo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbCopyAPKTo.Properties.AppearanceDropDown.Options.UseFont = true;
            cbCopyAPKTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbCopyAPKTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbCopyAPKTo.Size = new System.Drawing.Size(432, 26);
            cbCopyAPKTo.TabIndex = 16;
            cbCopyAPKTo.SelectedIndexChanged += cbCopyAPKTo_SelectedIndexChanged;
            // 
            // lbCopyAPKTo
            // 
            lbCopyAPKTo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCopyAPKTo.Location = new System.Drawing.Point(19, 92);
            lbCopyAPKTo.Name = "lbCopyAPKTo";
            lbCopyAPKTo.Size = new System.Drawing.Size(95, 19);
            lbCopyAPKTo.TabIndex = 15;
            lbCopyAPKTo.Text = "Copy APK to:";
            // 
            // timerAndroid
            // 
            timerAndroid.Interval = 2500;
            timerAndroid.Tick += timerAndroid_Tick;
            // 
            // selectDevice
            // 
            selectDevice.Location = new System.Drawing.Point(19, 40);
            selectDevice.Name = "selectDevice";
            selectDevice.SelectedDevice = null;
            selectDevice.Size = new System.Drawing.Size(432, 29);
            selectDevice.TabIndex = 6;
            selectDevice.DeviceSelected += selectDevice_DeviceSelected;
            // 
            // ucClientInstallControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cbCopyAPKTo);
            Controls.Add(lbCopyAPKTo);
            Controls.Add(btnAPK);
            Controls.Add(lbResult);
            Controls.Add(progressBar);
            Controls.Add(btnInstallWM);
            Controls.Add(cbInstallLocation);
            Controls.Add(lbInstallLocation);
            Controls.Add(lbNoRAPI);
            Controls.Add(selectDevice);
            Controls.Add(labelControl2);
            Controls.Add(marqueeBar);
            Name = "ucClientInstallControl";
            Size = new System.Drawing.Size(469, 280);
            Load += ucClientInstall_Load;
            ((System.ComponentModel.ISupportInitialize)cbInstallLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)marqueeBar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbCopyAPKTo.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ucSelectDevice selectDevice;
        private DevExpress.XtraEditors.LabelControl lbNoRAPI;
        private DevExpress.XtraEditors.LabelControl lbInstallLocation;
        private DevExpress.XtraEditors.ComboBoxEdit cbInstallLocation;
        private DevExpress.XtraEditors.SimpleButton btnInstallWM;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lbResult;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeBar;
        private DevExpress.XtraEditors.SimpleButton btnAPK;
        private DevExpress.XtraEditors.ComboBoxEdit cbCopyAPKTo;
        private DevExpress.XtraEditors.LabelControl lbCopyAPKTo;
        private System.Windows.Forms.Timer timerAndroid;
    }
}
