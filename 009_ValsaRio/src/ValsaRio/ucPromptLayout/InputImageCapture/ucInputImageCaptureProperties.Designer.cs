using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputImageCapture
{
    public partial class ucInputImageCaptureProperties
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputImageCaptureProperties));
            this.ucInputButtonAppearance = new ValsaRio.ucPromptLayout.InputButton.ucInputButtonAppearance();
            this.popupControlContainerWizard = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.xtraTabAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ucElementFont();
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabFont = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabBasic = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputButtonBasic = new ValsaRio.ucPromptLayout.InputButton.ucInputButtonBasic();
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.ucElementPosition = new ucElementPosition();
            this.xtraScrollableControlButtonProperties = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPosition = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageImage = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputImageCaptureImage = new ucInputImageCaptureImage();
            this.xtraTabPageCaption = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputImageCaptureCaption = new ucInputImageCaptureCaption();
            this.ucInputImageCaptureAction = new ucInputImageCaptureAction();
            this.ucInputButtonAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerWizard)).BeginInit();
            this.xtraTabAppearance.SuspendLayout();
            this.xtraTabAction.SuspendLayout();
            this.xtraTabFont.SuspendLayout();
            this.xtraTabBasic.SuspendLayout();
            this.xtraScrollableControlButtonProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPosition.SuspendLayout();
            this.xtraTabPageImage.SuspendLayout();
            this.xtraTabPageCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucInputButtonAppearance
            // 
            this.ucInputButtonAppearance.Controls.Add(this.popupControlContainerWizard);
            this.ucInputButtonAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonAppearance.Name = "ucInputButtonAppearance";
            this.ucInputButtonAppearance.Size = new System.Drawing.Size(507, 512);
            this.ucInputButtonAppearance.TabIndex = 0;
            // 
            // popupControlContainerWizard
            // 
            this.popupControlContainerWizard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainerWizard.Location = new System.Drawing.Point(165, 382);
            this.popupControlContainerWizard.Name = "popupControlContainerWizard";
            this.popupControlContainerWizard.Size = new System.Drawing.Size(146, 129);
            this.popupControlContainerWizard.TabIndex = 39;
            this.popupControlContainerWizard.Visible = false;
            // 
            // xtraTabAppearance
            // 
            this.xtraTabAppearance.Controls.Add(this.ucInputButtonAppearance);
            this.xtraTabAppearance.Name = "xtraTabAppearance";
            this.xtraTabAppearance.Size = new System.Drawing.Size(507, 512);
            this.xtraTabAppearance.Text = "Appearance";
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // xtraTabAction
            // 
            this.xtraTabAction.Controls.Add(this.ucInputImageCaptureAction);
            this.xtraTabAction.Name = "xtraTabAction";
            this.xtraTabAction.Size = new System.Drawing.Size(507, 512);
            this.xtraTabAction.Text = "Action";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(507, 512);
            this.ucElementFont.TabIndex = 0;
            // 
            // ilAlignment
            // 
            this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAlignment.Images.SetKeyName(0, "ButtonAlignment_TopLeft.png");
            this.ilAlignment.Images.SetKeyName(1, "ButtonAlignment_TopCenter.png");
            this.ilAlignment.Images.SetKeyName(2, "ButtonAlignment_TopRight.png");
            this.ilAlignment.Images.SetKeyName(3, "ButtonAlignment_MiddleLeft.png");
            this.ilAlignment.Images.SetKeyName(4, "ButtonAlignment_Center.png");
            this.ilAlignment.Images.SetKeyName(5, "ButtonAlignment_MiddleRight.png");
            this.ilAlignment.Images.SetKeyName(6, "ButtonAlignment_BottomLeft.png");
            this.ilAlignment.Images.SetKeyName(7, "ButtonAlignment_BottomCenter.png");
            this.ilAlignment.Images.SetKeyName(8, "ButtonAlignment_BottomRight.png");
            // 
            // xtraTabFont
            // 
            this.xtraTabFont.Controls.Add(this.ucElementFont);
            this.xtraTabFont.Name = "xtraTabFont";
            this.xtraTabFont.Size = new System.Drawing.Size(507, 512);
            this.xtraTabFont.Text = "Font";
            // 
            // xtraTabBasic
            // 
            this.xtraTabBasic.Controls.Add(this.ucInputButtonBasic);
            this.xtraTabBasic.Name = "xtraTabBasic";
            this.xtraTabBasic.Size = new System.Drawing.Size(507, 512);
            this.xtraTabBasic.Text = "Basic";
            // 
            // ucInputButtonBasic
            // 
            this.ucInputButtonBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonBasic.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonBasic.Name = "ucInputButtonBasic";
            this.ucInputButtonBasic.Size = new System.Drawing.Size(507, 512);
            this.ucInputButtonBasic.TabIndex = 0;
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(507, 512);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraScrollableControlButtonProperties
            // 
            this.xtraScrollableControlButtonProperties.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlButtonProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlButtonProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlButtonProperties.Name = "xtraScrollableControlButtonProperties";
            this.xtraScrollableControlButtonProperties.Size = new System.Drawing.Size(513, 540);
            this.xtraScrollableControlButtonProperties.TabIndex = 2;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(513, 540);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabBasic,
            this.xtraTabPosition,
            this.xtraTabFont,
            this.xtraTabAppearance,
            this.xtraTabPageImage,
            this.xtraTabPageCaption,
            this.xtraTabAction});
            // 
            // xtraTabPosition
            // 
            this.xtraTabPosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPosition.Name = "xtraTabPosition";
            this.xtraTabPosition.Size = new System.Drawing.Size(507, 512);
            this.xtraTabPosition.Text = "Position";
            // 
            // xtraTabPageImage
            // 
            this.xtraTabPageImage.Controls.Add(this.ucInputImageCaptureImage);
            this.xtraTabPageImage.Name = "xtraTabPageImage";
            this.xtraTabPageImage.Size = new System.Drawing.Size(507, 512);
            this.xtraTabPageImage.Text = "Image";
            // 
            // ucInputImageCaptureImage
            // 
            this.ucInputImageCaptureImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputImageCaptureImage.Location = new System.Drawing.Point(0, 0);
            this.ucInputImageCaptureImage.Name = "ucInputImageCaptureImage";
            this.ucInputImageCaptureImage.Size = new System.Drawing.Size(507, 512);
            this.ucInputImageCaptureImage.TabIndex = 0;
            // 
            // xtraTabPageCaption
            // 
            this.xtraTabPageCaption.Controls.Add(this.ucInputImageCaptureCaption);
            this.xtraTabPageCaption.Name = "xtraTabPageCaption";
            this.xtraTabPageCaption.Size = new System.Drawing.Size(507, 512);
            this.xtraTabPageCaption.Text = "Caption";
            // 
            // ucInputImageCaptureCaption
            // 
            this.ucInputImageCaptureCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputImageCaptureCaption.Location = new System.Drawing.Point(0, 0);
            this.ucInputImageCaptureCaption.Name = "ucInputImageCaptureCaption";
            this.ucInputImageCaptureCaption.Size = new System.Drawing.Size(507, 512);
            this.ucInputImageCaptureCaption.TabIndex = 0;
            // 
            // ucInputImageCaptureAction
            // 
            this.ucInputImageCaptureAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputImageCaptureAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputImageCaptureAction.Name = "ucInputImageCaptureAction";
            this.ucInputImageCaptureAction.Size = new System.Drawing.Size(507, 512);
            this.ucInputImageCaptureAction.TabIndex = 0;
            // 
            // ucInputImageCaptureProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlButtonProperties);
            this.Name = "ucInputImageCaptureProperties";
            this.Size = new System.Drawing.Size(513, 540);
            this.Load += new System.EventHandler(this.ucInputImageCaptureProperties_Load);
            this.ucInputButtonAppearance.ResumeLayout(false);
            this.ucInputButtonAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerWizard)).EndInit();
            this.xtraTabAppearance.ResumeLayout(false);
            this.xtraTabAction.ResumeLayout(false);
            this.xtraTabFont.ResumeLayout(false);
            this.xtraTabBasic.ResumeLayout(false);
            this.xtraScrollableControlButtonProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPosition.ResumeLayout(false);
            this.xtraTabPageImage.ResumeLayout(false);
            this.xtraTabPageCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region "Inputs"

        private ValsaRio.ucPromptLayout.InputButton.ucInputButtonAppearance ucInputButtonAppearance;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerWizard;
        private DevExpress.XtraTab.XtraTabPage xtraTabAppearance;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraTab.XtraTabPage xtraTabAction;
        private ucElementFont ucElementFont;
        private System.Windows.Forms.ImageList ilAlignment;
        private DevExpress.XtraTab.XtraTabPage xtraTabFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabBasic;
        private ValsaRio.ucPromptLayout.InputButton.ucInputButtonBasic ucInputButtonBasic;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlButtonProperties;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageImage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCaption;
        private ucInputImageCaptureCaption ucInputImageCaptureCaption;
        private ucInputImageCaptureImage ucInputImageCaptureImage;
        private ucInputImageCaptureAction ucInputImageCaptureAction;
        #endregion
    }
}
