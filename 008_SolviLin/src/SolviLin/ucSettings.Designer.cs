using System.Drawing;
using System.Windows.Forms;

namespace SolviLin
{
    partial class ucSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.GalleryControl gallerySkins;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnResetDesigner;
        private DevExpress.XtraEditors.SimpleButton btnResetSystemConsole;
        private DevExpress.XtraEditors.SimpleButton btnColorScheme;
        private DevExpress.XtraEditors.SimpleButton btnBezierSwatch;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSettings));
            this.gallerySkins = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnResetDesigner = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetSystemConsole = new DevExpress.XtraEditors.SimpleButton();
            this.btnColorScheme = new DevExpress.XtraEditors.SimpleButton();
            this.btnBezierSwatch = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gallerySkins)).BeginInit();
            this.gallerySkins.SuspendLayout();
            this.SuspendLayout();
            // 
            // gallerySkins
            // 
            this.gallerySkins.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gallerySkins.Controls.Add(this.galleryControlClient1);
            this.gallerySkins.DesignGalleryGroupIndex = 0;
            this.gallerySkins.DesignGalleryItemIndex = 0;
            // 
            // 
            // 
            this.gallerySkins.Gallery.ShowItemText = true;
            this.gallerySkins.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.gallerySkins_Gallery_ItemClick);
            this.gallerySkins.Location = new System.Drawing.Point(19, 60);
            this.gallerySkins.Name = "gallerySkins";
            this.gallerySkins.Size = new System.Drawing.Size(495, 237);
            this.gallerySkins.TabIndex = 2;
            this.gallerySkins.Text = "Skins";

            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.gallerySkins;
            this.galleryControlClient1.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient1.Size = new System.Drawing.Size(474, 233);

            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(19, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 19);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Select Theme";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(21, 366);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(38, 19);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Reset";
            // 
            // btnResetDesigner
            // 
            this.btnResetDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetDesigner.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnResetDesigner.Appearance.Options.UseFont = true;
            this.btnResetDesigner.Location = new System.Drawing.Point(19, 431);
            this.btnResetDesigner.Name = "btnResetDesigner";
            this.btnResetDesigner.Size = new System.Drawing.Size(265, 34);
            this.btnResetDesigner.TabIndex = 13;
            this.btnResetDesigner.Text = "Reset Program Designer Settings";
            this.btnResetDesigner.Click += new System.EventHandler(this.btnResetDesigner_Click);
            // 
            // btnResetSystemConsole
            // 
            this.btnResetSystemConsole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetSystemConsole.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnResetSystemConsole.Appearance.Options.UseFont = true;
            this.btnResetSystemConsole.Location = new System.Drawing.Point(19, 391);
            this.btnResetSystemConsole.Name = "btnResetSystemConsole";
            this.btnResetSystemConsole.Size = new System.Drawing.Size(265, 34);
            this.btnResetSystemConsole.TabIndex = 14;
            this.btnResetSystemConsole.Text = "Reset System Console Settings";
            this.btnResetSystemConsole.Click += new System.EventHandler(this.btnResetSystemConsole_Click);
            // 
            // btnColorScheme
            // 
            this.btnColorScheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnColorScheme.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnColorScheme.ImageOptions.Image")));
            this.btnColorScheme.Location = new System.Drawing.Point(19, 301);
            this.btnColorScheme.Name = "btnColorScheme";
            this.btnColorScheme.Size = new System.Drawing.Size(124, 39);
            this.btnColorScheme.TabIndex = 16;
            this.btnColorScheme.Text = "Color Scheme";
            this.btnColorScheme.Click += new System.EventHandler(this.btnColorScheme_Click);
            // 
            // btnBezierSwatch
            // 
            this.btnBezierSwatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBezierSwatch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBezierSwatch.ImageOptions.Image")));
            this.btnBezierSwatch.Location = new System.Drawing.Point(19, 301);
            this.btnBezierSwatch.Name = "btnBezierSwatch";
            this.btnBezierSwatch.Size = new System.Drawing.Size(124, 39);
            this.btnBezierSwatch.TabIndex = 15;
            this.btnBezierSwatch.Text = "Bezier Swatch";
            this.btnBezierSwatch.Click += new System.EventHandler(this.btnBezierSwatch_Click);
            // 
            // ucSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnColorScheme);
            this.Controls.Add(this.btnBezierSwatch);
            this.Controls.Add(this.btnResetSystemConsole);
            this.Controls.Add(this.btnResetDesigner);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gallerySkins);
            this.Name = "ucSettings";
            this.Size = new System.Drawing.Size(534, 491);
            this.Load += new System.EventHandler(this.ucSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gallerySkins)).EndInit();
            this.gallerySkins.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
