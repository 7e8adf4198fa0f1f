namespace ValsaRio.ucPromptLayout.InputButton
{
    partial class ucInputButtonProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputButtonProperties));
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabBasic = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputButtonBasic = new ucInputButtonBasic();
            this.xtraTabPosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ucElementFont();
            this.xtraTabAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputButtonAppearance = new ValsaRio.ucPromptLayout.InputButton.ucInputButtonAppearance();
            this.xtraTabPageMenu = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputButtonMenu = new ucInputButtonMenu();
            this.xtraTabAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputButtonAction = new ValsaRio.ucPromptLayout.InputButton.ucInputButtonAction();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            this.xtraScrollableControlButtonProperties = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabBasic.SuspendLayout();
            this.xtraTabPosition.SuspendLayout();
            this.xtraTabFont.SuspendLayout();
            this.xtraTabAppearance.SuspendLayout();
            this.xtraTabPageMenu.SuspendLayout();
            this.xtraTabAction.SuspendLayout();
            this.xtraScrollableControlButtonProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(454, 507);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabBasic,
            this.xtraTabPosition,
            this.xtraTabFont,
            this.xtraTabAppearance,
            this.xtraTabPageMenu,
            this.xtraTabAction});
            // 
            // xtraTabBasic
            // 
            this.xtraTabBasic.Controls.Add(this.ucInputButtonBasic);
            this.xtraTabBasic.Name = "xtraTabBasic";
            this.xtraTabBasic.Size = new System.Drawing.Size(448, 479);
            this.xtraTabBasic.Text = "Basic";
            // 
            // ucInputButtonBasic
            // 
            this.ucInputButtonBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonBasic.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonBasic.Name = "ucInputButtonBasic";
            this.ucInputButtonBasic.Size = new System.Drawing.Size(448, 479);
            this.ucInputButtonBasic.TabIndex = 0;
            // 
            // xtraTabPosition
            // 
            this.xtraTabPosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPosition.Name = "xtraTabPosition";
            this.xtraTabPosition.Size = new System.Drawing.Size(448, 479);
            this.xtraTabPosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(448, 479);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabFont
            // 
            this.xtraTabFont.Controls.Add(this.ucElementFont);
            this.xtraTabFont.Name = "xtraTabFont";
            this.xtraTabFont.Size = new System.Drawing.Size(448, 479);
            this.xtraTabFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(448, 479);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabAppearance
            // 
            this.xtraTabAppearance.Controls.Add(this.ucInputButtonAppearance);
            this.xtraTabAppearance.Name = "xtraTabAppearance";
            this.xtraTabAppearance.Size = new System.Drawing.Size(448, 479);
            this.xtraTabAppearance.Text = "Appearance";
            // 
            // ucInputButtonAppearance
            // 
            this.ucInputButtonAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonAppearance.Name = "ucInputButtonAppearance";
            this.ucInputButtonAppearance.Size = new System.Drawing.Size(448, 479);
            this.ucInputButtonAppearance.TabIndex = 0;
            // 
            // xtraTabPageMenu
            // 
            this.xtraTabPageMenu.Controls.Add(this.ucInputButtonMenu);
            this.xtraTabPageMenu.Name = "xtraTabPageMenu";
            this.xtraTabPageMenu.Size = new System.Drawing.Size(448, 479);
            this.xtraTabPageMenu.Text = "Menu";
            // 
            // ucInputButtonMenu
            // 
            this.ucInputButtonMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonMenu.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonMenu.Name = "ucInputButtonMenu";
            this.ucInputButtonMenu.Size = new System.Drawing.Size(448, 479);
            this.ucInputButtonMenu.TabIndex = 0;
            // 
            // xtraTabAction
            // 
            this.xtraTabAction.Controls.Add(this.ucInputButtonAction);
            this.xtraTabAction.Name = "xtraTabAction";
            this.xtraTabAction.Size = new System.Drawing.Size(448, 479);
            this.xtraTabAction.Text = "Action";
            // 
            // ucInputButtonAction
            // 
            this.ucInputButtonAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputButtonAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputButtonAction.Name = "ucInputButtonAction";
            this.ucInputButtonAction.Size = new System.Drawing.Size(448, 479);
            this.ucInputButtonAction.TabIndex = 0;
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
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
            // xtraScrollableControlButtonProperties
            // 
            this.xtraScrollableControlButtonProperties.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlButtonProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlButtonProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlButtonProperties.Name = "xtraScrollableControlButtonProperties";
            this.xtraScrollableControlButtonProperties.Size = new System.Drawing.Size(454, 507);
            this.xtraScrollableControlButtonProperties.TabIndex = 1;
            // 
            // ucInputButtonProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlButtonProperties);
            this.Name = "ucInputButtonProperties";
            this.Size = new System.Drawing.Size(454, 507);
            this.Load += new System.EventHandler(this.ucInputButtonProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabBasic.ResumeLayout(false);
            this.xtraTabPosition.ResumeLayout(false);
            this.xtraTabFont.ResumeLayout(false);
            this.xtraTabAppearance.ResumeLayout(false);
            this.xtraTabPageMenu.ResumeLayout(false);
            this.xtraTabAction.ResumeLayout(false);
            this.xtraScrollableControlButtonProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabAction;
        private System.Windows.Forms.ImageList ilFunction;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabAppearance;
        private ucElementFont ucElementFont;
        private System.Windows.Forms.ImageList ilAlignment;
        private ValsaRio.ucPromptLayout.InputButton.ucInputButtonAppearance ucInputButtonAppearance;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlButtonProperties;
        private ValsaRio.ucPromptLayout.InputButton.ucInputButtonAction ucInputButtonAction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMenu;
        private ucInputButtonMenu ucInputButtonMenu;
        private ucInputButtonBasic ucInputButtonBasic;
    }
}
