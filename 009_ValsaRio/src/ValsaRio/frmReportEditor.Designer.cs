namespace ValsaRio
{
    partial class frmReportEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem rptText;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.RangeControl rangeHeight;
        private DevExpress.XtraEditors.NumericRangeControlClient numericRangeControlClientWidth;
        private DevExpress.XtraEditors.RangeControl rangeWidth;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.NumericRangeControlClient numericRangeControlClientHeight;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlWidth;
        private ucReportEditor.ucReportEditor ucReportEditor;
        private DevExpress.XtraBars.BarEditItem rptZoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.PanelControl panelView;
        private DevExpress.XtraBars.BarStaticItem rptZoomLabel;
        private DevExpress.XtraBars.BarButtonItem rptDelete;
        private DevExpress.XtraEditors.GroupControl grpObjectSettings;
        private DevExpress.XtraEditors.PanelControl panelReportLayout;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlObjectSettings;
        private DevExpress.XtraBars.BarButtonItem rptImage;
        private DevExpress.XtraBars.BarButtonItem rptBox;
        private DevExpress.XtraBars.BarButtonItem rptTable;
        private DevExpress.XtraBars.BarButtonItem rptBarcode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem rptSubreport;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportEditor));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.rptText = new DevExpress.XtraBars.BarButtonItem();
            this.rptBarcode = new DevExpress.XtraBars.BarButtonItem();
            this.rptImage = new DevExpress.XtraBars.BarButtonItem();
            this.rptBox = new DevExpress.XtraBars.BarButtonItem();
            this.rptTable = new DevExpress.XtraBars.BarButtonItem();
            this.rptDelete = new DevExpress.XtraBars.BarButtonItem();
            this.rptZoom = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.rptZoomLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelReportLayout = new DevExpress.XtraEditors.PanelControl();
            this.grpObjectSettings = new DevExpress.XtraEditors.GroupControl();
            this.xtraScrollableControlObjectSettings = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraScrollableControlWidth = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panelView = new DevExpress.XtraEditors.PanelControl();
            this.rangeWidth = new DevExpress.XtraEditors.RangeControl();
            this.numericRangeControlClientWidth = new DevExpress.XtraEditors.NumericRangeControlClient();
            this.ucReportEditor = new ValsaRio.ucReportEditor.ucReportEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rangeHeight = new DevExpress.XtraEditors.RangeControl();
            this.numericRangeControlClientHeight = new DevExpress.XtraEditors.NumericRangeControlClient();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rptSubreport = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportLayout)).BeginInit();
            this.panelReportLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpObjectSettings)).BeginInit();
            this.grpObjectSettings.SuspendLayout();
            this.xtraScrollableControlWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).BeginInit();
            this.panelView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Objects", new System.Guid("0d4b346e-a3cd-425f-bcde-0563bab6c003"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.panelReportLayout;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rptText,
            this.rptZoom,
            this.rptZoomLabel,
            this.rptDelete,
            this.rptImage,
            this.rptBox,
            this.rptTable,
            this.rptBarcode,
            this.rptSubreport});
            this.barManager1.MaxItemId = 11;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemZoomTrackBar1,
            this.repositoryItemComboBox1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rptText),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptBarcode),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptSubreport),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptZoom, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rptZoomLabel)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // rptText
            // 
            this.rptText.Caption = "Text";
            this.rptText.Glyph = global::ValsaRio.Properties.Resources.Label_16;
            this.rptText.Id = 0;
            this.rptText.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rptText.LargeGlyph")));
            this.rptText.Name = "rptText";
            toolTipTitleItem1.Appearance.Image = global::ValsaRio.Properties.Resources.Label_16;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::ValsaRio.Properties.Resources.Label_16;
            toolTipTitleItem1.Text = "Text";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add a Text element to the report";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.rptText.SuperTip = superToolTip1;
            this.rptText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptText_ItemClick);
            // 
            // rptBarcode
            // 
            this.rptBarcode.Caption = "Barcode";
            this.rptBarcode.Glyph = ((System.Drawing.Image)(resources.GetObject("rptBarcode.Glyph")));
            this.rptBarcode.Id = 8;
            this.rptBarcode.Name = "rptBarcode";
            this.rptBarcode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptBarcode_ItemClick);
            // 
            // rptImage
            // 
            this.rptImage.Caption = "Image";
            this.rptImage.Glyph = global::ValsaRio.Properties.Resources.Image_16;
            this.rptImage.Id = 5;
            this.rptImage.Name = "rptImage";
            this.rptImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptImage_ItemClick);
            // 
            // rptBox
            // 
            this.rptBox.Caption = "Box";
            this.rptBox.Glyph = global::ValsaRio.Properties.Resources.box_16;
            this.rptBox.Id = 6;
            this.rptBox.Name = "rptBox";
            this.rptBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptBox_ItemClick);
            // 
            // rptTable
            // 
            this.rptTable.Caption = "Table";
            this.rptTable.Glyph = global::ValsaRio.Properties.Resources.Grid_16;
            this.rptTable.Id = 7;
            this.rptTable.Name = "rptTable";
            this.rptTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptTable_ItemClick);
            // 
            // rptDelete
            // 
            this.rptDelete.Caption = "Delete";
            this.rptDelete.Glyph = global::ValsaRio.Properties.Resources.Delete_16;
            this.rptDelete.Id = 4;
            this.rptDelete.Name = "rptDelete";
            this.rptDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptDelete_ItemClick);
            // 
            // rptZoom
            // 
            this.rptZoom.Caption = "Zoom";
            this.rptZoom.Edit = this.repositoryItemZoomTrackBar1;
            this.rptZoom.EditValue = 100;
            this.rptZoom.Id = 2;
            this.rptZoom.ItemClickFireMode = DevExpress.XtraBars.BarItemEventFireMode.Immediate;
            this.rptZoom.Name = "rptZoom";
            this.rptZoom.Width = 100;
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Maximum = 200;
            this.repositoryItemZoomTrackBar1.Middle = 5;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.repositoryItemZoomTrackBar1.ShowValueToolTip = true;
            this.repositoryItemZoomTrackBar1.SmallChange = 5;
            this.repositoryItemZoomTrackBar1.EditValueChanged += new System.EventHandler(this.repositoryItemZoomTrackBar1_EditValueChanged);
            // 
            // rptZoomLabel
            // 
            this.rptZoomLabel.Caption = "100%";
            this.rptZoomLabel.Id = 3;
            this.rptZoomLabel.Name = "rptZoomLabel";
            this.rptZoomLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(582, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 307);
            this.barDockControlBottom.Size = new System.Drawing.Size(582, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 33);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 274);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 33);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 274);
            // 
            // panelReportLayout
            // 
            this.panelReportLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReportLayout.Controls.Add(this.grpObjectSettings);
            this.panelReportLayout.Controls.Add(this.xtraScrollableControlWidth);
            this.panelReportLayout.Controls.Add(this.barDockControlLeft);
            this.panelReportLayout.Controls.Add(this.barDockControlRight);
            this.panelReportLayout.Controls.Add(this.barDockControlBottom);
            this.panelReportLayout.Controls.Add(this.barDockControlTop);
            this.panelReportLayout.Location = new System.Drawing.Point(12, 12);
            this.panelReportLayout.Name = "panelReportLayout";
            this.panelReportLayout.Size = new System.Drawing.Size(586, 309);
            this.panelReportLayout.TabIndex = 12;
            // 
            // grpObjectSettings
            // 
            this.grpObjectSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpObjectSettings.Controls.Add(this.xtraScrollableControlObjectSettings);
            this.grpObjectSettings.Location = new System.Drawing.Point(334, 36);
            this.grpObjectSettings.Name = "grpObjectSettings";
            this.grpObjectSettings.Size = new System.Drawing.Size(250, 271);
            this.grpObjectSettings.TabIndex = 20;
            this.grpObjectSettings.Text = "Object Settings";
            // 
            // xtraScrollableControlObjectSettings
            // 
            this.xtraScrollableControlObjectSettings.AlwaysScrollActiveControlIntoView = false;
            this.xtraScrollableControlObjectSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlObjectSettings.Location = new System.Drawing.Point(2, 21);
            this.xtraScrollableControlObjectSettings.Name = "xtraScrollableControlObjectSettings";
            this.xtraScrollableControlObjectSettings.Size = new System.Drawing.Size(246, 248);
            this.xtraScrollableControlObjectSettings.TabIndex = 0;
            // 
            // xtraScrollableControlWidth
            // 
            this.xtraScrollableControlWidth.AlwaysScrollActiveControlIntoView = false;
            this.xtraScrollableControlWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControlWidth.Controls.Add(this.panelView);
            this.xtraScrollableControlWidth.Location = new System.Drawing.Point(2, 36);
            this.xtraScrollableControlWidth.Name = "xtraScrollableControlWidth";
            this.xtraScrollableControlWidth.Size = new System.Drawing.Size(326, 271);
            this.xtraScrollableControlWidth.TabIndex = 15;
            // 
            // panelView
            // 
            this.panelView.AlwaysScrollActiveControlIntoView = false;
            this.panelView.Controls.Add(this.rangeWidth);
            this.panelView.Controls.Add(this.ucReportEditor);
            this.panelView.Controls.Add(this.pictureBox1);
            this.panelView.Controls.Add(this.rangeHeight);
            this.panelView.Location = new System.Drawing.Point(6, 3);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(304, 240);
            this.panelView.TabIndex = 20;
            // 
            // rangeWidth
            // 
            this.rangeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeWidth.Client = this.numericRangeControlClientWidth;
            this.rangeWidth.Location = new System.Drawing.Point(49, 0);
            this.rangeWidth.Name = "rangeWidth";
            this.rangeWidth.Size = new System.Drawing.Size(255, 51);
            this.rangeWidth.TabIndex = 4;
            this.rangeWidth.Text = "rangeControl1";
            this.rangeWidth.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.rangeWidth_RangeChanged);
            // 
            // numericRangeControlClientWidth
            // 
            this.numericRangeControlClientWidth.Maximum = 8.5D;
            this.numericRangeControlClientWidth.Minimum = 0D;
            this.numericRangeControlClientWidth.RangeControl = this.rangeWidth;
            this.numericRangeControlClientWidth.RulerDelta = 0.5D;
            // 
            // ucReportEditor
            // 
            this.ucReportEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucReportEditor.Location = new System.Drawing.Point(49, 50);
            this.ucReportEditor.Name = "ucReportEditor";
            this.ucReportEditor.Size = new System.Drawing.Size(255, 190);
            this.ucReportEditor.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValsaRio.Properties.Resources.Report_32;
            this.pictureBox1.Location = new System.Drawing.Point(9, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // rangeHeight
            // 
            this.rangeHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rangeHeight.Client = this.numericRangeControlClientHeight;
            this.rangeHeight.Location = new System.Drawing.Point(0, 50);
            this.rangeHeight.Name = "rangeHeight";
            this.rangeHeight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeHeight.Size = new System.Drawing.Size(50, 190);
            this.rangeHeight.TabIndex = 5;
            this.rangeHeight.Text = "rangeControl1";
            this.rangeHeight.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.rangeHeight_RangeChanged);
            // 
            // numericRangeControlClientHeight
            // 
            this.numericRangeControlClientHeight.Maximum = 11D;
            this.numericRangeControlClientHeight.Minimum = 0D;
            this.numericRangeControlClientHeight.RangeControl = this.rangeHeight;
            this.numericRangeControlClientHeight.RulerDelta = 0.5D;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // rptSubreport
            // 
            this.rptSubreport.Caption = "Subreport";
            this.rptSubreport.Glyph = global::ValsaRio.Properties.Resources.Subprompt_16;
            this.rptSubreport.Id = 10;
            this.rptSubreport.Name = "rptSubreport";
            this.rptSubreport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rptSubreport_ItemClick);
            // 
            // frmReportEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 333);
            this.Controls.Add(this.panelReportLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReportEditor";
            this.Text = "Report Editor";
            this.Activated += new System.EventHandler(this.frmReportEditor_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReportEditor_FormClosed);
            this.Load += new System.EventHandler(this.frmReportEditor_Load);
            this.Enter += new System.EventHandler(this.frmReportEditor_Enter);
            this.Resize += new System.EventHandler(this.frmReportEditor_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportLayout)).EndInit();
            this.panelReportLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpObjectSettings)).EndInit();
            this.grpObjectSettings.ResumeLayout(false);
            this.xtraScrollableControlWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).EndInit();
            this.panelView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties

        public EvneNex.Reports.ITReport Report
        {
            get
            {
                return _report;
            }
        }

        #endregion

        #region Private Variables

        private EvneNex.Reports.ITReport _report = null;
        private EvneNex.Reports.ITReportObject objectSelected = null;
        private EvneNex.Reports.ITReportObject objectContainedSelected = null;

        #endregion

    }
}
