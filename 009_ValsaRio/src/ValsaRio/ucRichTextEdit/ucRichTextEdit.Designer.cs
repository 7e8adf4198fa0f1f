namespace ValsaRio.ucRichTextEdit {
  partial class ucRichTextEdit {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.rteRichText = new System.Windows.Forms.RichTextBox();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barRTEMain = new DevExpress.XtraBars.Bar();
      this.barBold = new DevExpress.XtraBars.BarCheckItem();
      this.barItalic = new DevExpress.XtraBars.BarCheckItem();
      this.barUnderline = new DevExpress.XtraBars.BarCheckItem();
      this.barStrikeout = new DevExpress.XtraBars.BarCheckItem();
      this.barLeft = new DevExpress.XtraBars.BarCheckItem();
      this.barCenter = new DevExpress.XtraBars.BarCheckItem();
      this.barRight = new DevExpress.XtraBars.BarCheckItem();
      this.barBullets = new DevExpress.XtraBars.BarCheckItem();
      this.barRTEFont = new DevExpress.XtraBars.Bar();
      this.rteColor = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
      this.barFont = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemFontEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
      this.barFontSize = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
      this.SuspendLayout();
      // 
      // rteRichText
      // 
      this.rteRichText.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rteRichText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rteRichText.HideSelection = false;
      this.rteRichText.Location = new System.Drawing.Point(0,60);
      this.rteRichText.Name = "rteRichText";
      this.rteRichText.Size = new System.Drawing.Size(417,221);
      this.rteRichText.TabIndex = 0;
      this.rteRichText.Text = "";
      this.rteRichText.SelectionChanged += new System.EventHandler(this.rteRichText_SelectionChanged);
      this.rteRichText.TextChanged += new System.EventHandler(this.rteRichText_TextChanged);
      // 
      // barManager
      // 
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barRTEMain,
            this.barRTEFont});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rteColor,
            this.barBullets,
            this.barBold,
            this.barItalic,
            this.barUnderline,
            this.barStrikeout,
            this.barLeft,
            this.barCenter,
            this.barRight,
            this.barFont,
            this.barFontSize});
      this.barManager.MaxItemId = 24;
      this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemColorEdit1,
            this.repositoryItemFontEdit1,
            this.repositoryItemFontEdit2,
            this.repositoryItemSpinEdit1});
      // 
      // barRTEMain
      // 
      this.barRTEMain.BarName = "Main";
      this.barRTEMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.barRTEMain.DockCol = 0;
      this.barRTEMain.DockRow = 0;
      this.barRTEMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barRTEMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBold),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItalic),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnderline),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStrikeout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBullets, true)});
      this.barRTEMain.OptionsBar.AllowRename = true;
      this.barRTEMain.OptionsBar.DrawDragBorder = false;
      this.barRTEMain.Text = "Main";
      // 
      // barBold
      // 
      this.barBold.Caption = "Bold";
      this.barBold.Glyph = global::ValsaRio.Properties.Resources.text_bold_16;
      this.barBold.Id = 15;
      this.barBold.Name = "barBold";
      this.barBold.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBold_ItemClick);
      // 
      // barItalic
      // 
      this.barItalic.Caption = "Italic";
      this.barItalic.Glyph = global::ValsaRio.Properties.Resources.text_italic_16;
      this.barItalic.Id = 16;
      this.barItalic.Name = "barItalic";
      this.barItalic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItalic_ItemClick);
      // 
      // barUnderline
      // 
      this.barUnderline.Caption = "Underline";
      this.barUnderline.Glyph = global::ValsaRio.Properties.Resources.text_underline_16;
      this.barUnderline.Id = 17;
      this.barUnderline.Name = "barUnderline";
      this.barUnderline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUnderline_ItemClick);
      // 
      // barStrikeout
      // 
      this.barStrikeout.Caption = "Strikeout";
      this.barStrikeout.Glyph = global::ValsaRio.Properties.Resources.text_strikethrough_16;
      this.barStrikeout.Id = 18;
      this.barStrikeout.Name = "barStrikeout";
      this.barStrikeout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStrikeout_ItemClick);
      // 
      // barLeft
      // 
      this.barLeft.Caption = "Left";
      this.barLeft.Glyph = global::ValsaRio.Properties.Resources.text_align_left_16;
      this.barLeft.Id = 19;
      this.barLeft.Name = "barLeft";
      this.barLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLeft_ItemClick);
      // 
      // barCenter
      // 
      this.barCenter.Caption = "Center";
      this.barCenter.Glyph = global::ValsaRio.Properties.Resources.text_align_center_16;
      this.barCenter.Id = 20;
      this.barCenter.Name = "barCenter";
      this.barCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCenter_ItemClick);
      // 
      // barRight
      // 
      this.barRight.Caption = "Right";
      this.barRight.Glyph = global::ValsaRio.Properties.Resources.text_align_right_16;
      this.barRight.Id = 21;
      this.barRight.Name = "barRight";
      this.barRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRight_ItemClick);
      // 
      // barBullets
      // 
      this.barBullets.Caption = "Bullets";
      this.barBullets.Glyph = global::ValsaRio.Properties.Resources.text_list_bullets_16;
      this.barBullets.Id = 14;
      this.barBullets.Name = "barBullets";
      this.barBullets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBullets_ItemClick);
      // 
      // barRTEFont
      // 
      this.barRTEFont.BarName = "Font";
      this.barRTEFont.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.barRTEFont.DockCol = 0;
      this.barRTEFont.DockRow = 1;
      this.barRTEFont.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barRTEFont.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rteColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFont),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFontSize)});
      this.barRTEFont.OptionsBar.DrawDragBorder = false;
      this.barRTEFont.Text = "Font";
      // 
      // rteColor
      // 
      this.rteColor.Caption = "Color";
      this.rteColor.Edit = this.repositoryItemColorEdit1;
      this.rteColor.Id = 11;
      this.rteColor.Name = "rteColor";
      this.rteColor.Width = 165;
      this.rteColor.EditValueChanged += new System.EventHandler(this.rteColor_EditValueChanged);
      // 
      // repositoryItemColorEdit1
      // 
      this.repositoryItemColorEdit1.AutoHeight = false;
      this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
      this.repositoryItemColorEdit1.ShowColorDialog = false;
      this.repositoryItemColorEdit1.ShowCustomColors = false;
      this.repositoryItemColorEdit1.ShowSystemColors = false;
      // 
      // barFont
      // 
      this.barFont.Caption = "Font";
      this.barFont.Edit = this.repositoryItemFontEdit2;
      this.barFont.Id = 22;
      this.barFont.Name = "barFont";
      this.barFont.Width = 153;
      this.barFont.EditValueChanged += new System.EventHandler(this.barFont_EditValueChanged);
      // 
      // repositoryItemFontEdit2
      // 
      this.repositoryItemFontEdit2.AutoHeight = false;
      this.repositoryItemFontEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemFontEdit2.Name = "repositoryItemFontEdit2";
      // 
      // barFontSize
      // 
      this.barFontSize.Caption = "Font Size";
      this.barFontSize.Edit = this.repositoryItemSpinEdit1;
      this.barFontSize.Id = 23;
      this.barFontSize.Name = "barFontSize";
      this.barFontSize.Width = 41;
      this.barFontSize.EditValueChanged += new System.EventHandler(this.barFontSize_EditValueChanged);
      // 
      // repositoryItemSpinEdit1
      // 
      this.repositoryItemSpinEdit1.AutoHeight = false;
      this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemSpinEdit1.IsFloatValue = false;
      this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
      this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
      this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
      this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0,0);
      this.barDockControlTop.Size = new System.Drawing.Size(417,60);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0,281);
      this.barDockControlBottom.Size = new System.Drawing.Size(417,0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0,60);
      this.barDockControlLeft.Size = new System.Drawing.Size(0,221);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(417,60);
      this.barDockControlRight.Size = new System.Drawing.Size(0,221);
      // 
      // repositoryItemComboBox1
      // 
      this.repositoryItemComboBox1.AutoHeight = false;
      this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
      // 
      // repositoryItemTextEdit1
      // 
      this.repositoryItemTextEdit1.AutoHeight = false;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
      // 
      // repositoryItemFontEdit1
      // 
      this.repositoryItemFontEdit1.AutoHeight = false;
      this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
      // 
      // ucRichTextEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.rteRichText);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ucRichTextEdit";
      this.Size = new System.Drawing.Size(417,281);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.RichTextBox rteRichText;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar barRTEMain;
    private DevExpress.XtraBars.BarEditItem rteColor;
    private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
    private DevExpress.XtraBars.BarCheckItem barBullets;
    private DevExpress.XtraBars.BarCheckItem barBold;
    private DevExpress.XtraBars.BarCheckItem barItalic;
    private DevExpress.XtraBars.BarCheckItem barUnderline;
    private DevExpress.XtraBars.BarCheckItem barStrikeout;
    private DevExpress.XtraBars.BarCheckItem barLeft;
    private DevExpress.XtraBars.BarCheckItem barCenter;
    private DevExpress.XtraBars.BarCheckItem barRight;
    private DevExpress.XtraBars.BarEditItem barFont;
    private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit2;
    private DevExpress.XtraBars.BarEditItem barFontSize;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
    private DevExpress.XtraBars.Bar barRTEFont;
  }
}
