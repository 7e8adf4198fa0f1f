namespace ValsaRio.ucPromptLayout
{
	partial class ucPromptLayout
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPromptLayout));
			this.zoomTrackBarControl = new DevExpress.XtraEditors.ZoomTrackBarControl();
			this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
			this.ucPromptLayoutDisplay = new ValsaRio.ucPromptLayout.ucPromptLayoutDisplay();
			this.lbZoom = new DevExpress.XtraEditors.LabelControl();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuAddLayout = new DevExpress.XtraBars.BarButtonItem();
			this.mnuEditLayout = new DevExpress.XtraBars.BarButtonItem();
			this.mnuDeleteLayout = new DevExpress.XtraBars.BarButtonItem();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.lbLayout = new DevExpress.XtraEditors.LabelControl();
			this.cbElements = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ilTree = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).BeginInit();
			this.xtraScrollableControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbElements.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// zoomTrackBarControl
			// 
			this.zoomTrackBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zoomTrackBarControl.EditValue = 10;
			this.zoomTrackBarControl.Location = new System.Drawing.Point(3, 171);
			this.zoomTrackBarControl.Name = "zoomTrackBarControl";
			this.zoomTrackBarControl.Properties.LargeChange = 50;
			this.zoomTrackBarControl.Properties.Maximum = 200;
			this.zoomTrackBarControl.Properties.Middle = 5;
			this.zoomTrackBarControl.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
			this.zoomTrackBarControl.Properties.SmallChange = 25;
			this.zoomTrackBarControl.Size = new System.Drawing.Size(104, 23);
			this.zoomTrackBarControl.TabIndex = 0;
			this.zoomTrackBarControl.ToolTip = "Zoom Level";
			this.zoomTrackBarControl.Value = 10;
			this.zoomTrackBarControl.ValueChanged += new System.EventHandler(this.zoomTrackBarControl_ValueChanged);
			// 
			// xtraScrollableControl
			// 
			this.xtraScrollableControl.AlwaysScrollActiveControlIntoView = false;
			this.xtraScrollableControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.xtraScrollableControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.xtraScrollableControl.Appearance.Options.UseBackColor = true;
			this.xtraScrollableControl.Controls.Add(this.ucPromptLayoutDisplay);
			this.xtraScrollableControl.FireScrollEventOnMouseWheel = true;
			this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl.Name = "xtraScrollableControl";
			this.xtraScrollableControl.Size = new System.Drawing.Size(203, 139);
			this.xtraScrollableControl.TabIndex = 1;
			this.xtraScrollableControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtraScrollableControl_MouseDown);
			// 
			// ucPromptLayoutDisplay
			// 
			this.ucPromptLayoutDisplay.BackColor = System.Drawing.Color.Transparent;
			this.ucPromptLayoutDisplay.Location = new System.Drawing.Point(0, 0);
			this.ucPromptLayoutDisplay.Name = "ucPromptLayoutDisplay";
			this.ucPromptLayoutDisplay.Size = new System.Drawing.Size(165, 111);
			this.ucPromptLayoutDisplay.TabIndex = 0;
			// 
			// lbZoom
			// 
			this.lbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbZoom.Location = new System.Drawing.Point(114, 175);
			this.lbZoom.Name = "lbZoom";
			this.lbZoom.Size = new System.Drawing.Size(29, 13);
			this.lbZoom.TabIndex = 2;
			this.lbZoom.Text = "100%";
			this.lbZoom.DoubleClick += new System.EventHandler(this.lbZoom_DoubleClick);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuAddLayout,
            this.mnuEditLayout,
            this.mnuDeleteLayout});
			this.barManager.MaxItemId = 3;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(203, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 194);
			this.barDockControlBottom.Size = new System.Drawing.Size(203, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 194);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(203, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 194);
			// 
			// mnuAddLayout
			// 
			this.mnuAddLayout.Caption = "Add Layout...";
			this.mnuAddLayout.Glyph = global::ValsaRio.Properties.Resources.Add_16;
			this.mnuAddLayout.Id = 0;
			this.mnuAddLayout.Name = "mnuAddLayout";
			this.mnuAddLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAddLayout_ItemClick);
			// 
			// mnuEditLayout
			// 
			this.mnuEditLayout.Caption = "Edit Layout...";
			this.mnuEditLayout.Glyph = global::ValsaRio.Properties.Resources.Edit_16;
			this.mnuEditLayout.Id = 1;
			this.mnuEditLayout.Name = "mnuEditLayout";
			this.mnuEditLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEditLayout_ItemClick);
			// 
			// mnuDeleteLayout
			// 
			this.mnuDeleteLayout.Caption = "Delete Layout";
			this.mnuDeleteLayout.Glyph = global::ValsaRio.Properties.Resources.Remove_16;
			this.mnuDeleteLayout.Id = 2;
			this.mnuDeleteLayout.Name = "mnuDeleteLayout";
			this.mnuDeleteLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteLayout_ItemClick);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteLayout)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
			// 
			// lbLayout
			// 
			this.lbLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbLayout.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lbLayout.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbLayout.Location = new System.Drawing.Point(167, 175);
			this.lbLayout.Name = "lbLayout";
			this.lbLayout.Size = new System.Drawing.Size(33, 13);
			this.lbLayout.TabIndex = 7;
			this.lbLayout.Text = "Layout";
			this.lbLayout.Click += new System.EventHandler(this.lbLayout_Click);
			// 
			// cbElements
			// 
			this.cbElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbElements.Location = new System.Drawing.Point(0, 145);
			this.cbElements.MenuManager = this.barManager;
			this.cbElements.Name = "cbElements";
			this.cbElements.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbElements.Properties.SmallImages = this.ilTree;
			this.cbElements.Properties.Sorted = true;
			this.cbElements.Size = new System.Drawing.Size(203, 20);
			this.cbElements.TabIndex = 12;
			this.cbElements.SelectedIndexChanged += new System.EventHandler(this.cbElements_SelectedIndexChanged);
			// 
			// ilTree
			// 
			this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
			this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
			this.ilTree.Images.SetKeyName(0, "Device_16.png");
			this.ilTree.Images.SetKeyName(1, "Prompt_16.png");
			this.ilTree.Images.SetKeyName(2, "GlobalScripts_16.png");
			this.ilTree.Images.SetKeyName(3, "RemoteScript_16.png");
			this.ilTree.Images.SetKeyName(4, "HotkeyScripts_16.png");
			this.ilTree.Images.SetKeyName(5, "Script_16.png");
			this.ilTree.Images.SetKeyName(6, "PropertiesHS.png");
			this.ilTree.Images.SetKeyName(7, "Blank_16.png");
			this.ilTree.Images.SetKeyName(8, "Blank_16.png");
            this.ilTree.Images.SetKeyName(9, "Blank_16.png");
            this.ilTree.Images.SetKeyName(10, "Blank_16.png");
            this.ilTree.Images.SetKeyName(11, "Label_16.png");
			this.ilTree.Images.SetKeyName(12, "Image_16.png");
			this.ilTree.Images.SetKeyName(13, "TextList_16.png");
			this.ilTree.Images.SetKeyName(14, "Shape_16.png");
			this.ilTree.Images.SetKeyName(15, "Timer_16.png");
			this.ilTree.Images.SetKeyName(16, "Status_16.png");
			this.ilTree.Images.SetKeyName(17, "Keypad_16.png");
			this.ilTree.Images.SetKeyName(18, "Media_16.png");
			this.ilTree.Images.SetKeyName(19, "Blank_16.png");
			this.ilTree.Images.SetKeyName(20, "Blank_16.png");
			this.ilTree.Images.SetKeyName(21, "Textbox_16.png");
			this.ilTree.Images.SetKeyName(22, "Button_16.png");
			this.ilTree.Images.SetKeyName(23, "RadioButton_16.png");
			this.ilTree.Images.SetKeyName(24, "CheckBox_16.png");
			this.ilTree.Images.SetKeyName(25, "ComboBox_16.png");
			this.ilTree.Images.SetKeyName(26, "ListBox_16.png");
			this.ilTree.Images.SetKeyName(27, "MultiList_16.png");
			this.ilTree.Images.SetKeyName(28, "Grid_16.png");
			this.ilTree.Images.SetKeyName(29, "DigitalInk_16.png");
			this.ilTree.Images.SetKeyName(30, "ImgCapture_16.png");
			this.ilTree.Images.SetKeyName(31, "Calendar_16.png");
			this.ilTree.Images.SetKeyName(32, "DateTime_16.png");
			this.ilTree.Images.SetKeyName(33, "Location_16.png");
			this.ilTree.Images.SetKeyName(34, "Listview_16.png");
			this.ilTree.Images.SetKeyName(35, "Subprompt_16.png");
			this.ilTree.Images.SetKeyName(36, "GridView_16.png");
			this.ilTree.Images.SetKeyName(37, "SaveOnly_16.png");
			this.ilTree.Images.SetKeyName(38, "Task_16.png");
			this.ilTree.Images.SetKeyName(39, "Popup_16.png");
			// 
			// ucPromptLayout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.cbElements);
			this.Controls.Add(this.lbLayout);
			this.Controls.Add(this.lbZoom);
			this.Controls.Add(this.xtraScrollableControl);
			this.Controls.Add(this.zoomTrackBarControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.DoubleBuffered = true;
			this.Name = "ucPromptLayout";
			this.Size = new System.Drawing.Size(203, 194);
			this.Resize += new System.EventHandler(this.ucPromptLayout_Resize);
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).EndInit();
			this.xtraScrollableControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbElements.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
		private ucPromptLayoutDisplay ucPromptLayoutDisplay;
		private DevExpress.XtraEditors.LabelControl lbZoom;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.LabelControl lbLayout;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarButtonItem mnuAddLayout;
		private DevExpress.XtraBars.BarButtonItem mnuEditLayout;
		private DevExpress.XtraBars.BarButtonItem mnuDeleteLayout;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbElements;
		private System.Windows.Forms.ImageList ilTree;
	}
}
