/*
 * Shows a fixed modal dialog for a layout's screen width, height, display name and full-screen
 * mode. The caller may preset the public fields szResult, eFullscreenMode and
 * strLayoutDisplayName, and reads them back after an OK result. Load copies those fields into the
 * editors, and Save parses the editors back into the same fields. Each width or height change
 * repaints a scaled preview rectangle and may refresh the name. A drop-down popup lists common
 * device sizes, and picking one writes into the size boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.PromptLayout;
using static NorsaTec.GlobalHelpers;

namespace ValsaRio
{
    public partial class frmLayout : XtraForm
    {
		/// <summary>
		/// When true, Load overrides the preset screen mode with Fullscreen and locks the combo.
		/// </summary>
		private bool _bSubPrompt;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts from the program's design-time screen size and is replaced on Save; read it only
		/// after DialogResult.OK.
		/// </summary>
		public Size szResult = new Size(GlobalCore.Program.ScreenWidth.DesignValue, GlobalCore.Program.ScreenHeight.DesignValue);

		/// <summary>
		/// Kept unchanged on Save when the combo has no selected item.
		/// </summary>
		public ITGlobalEnums.FullScreenMode eFullscreenMode = GlobalCore.Program.FullScreenMode.DesignValue;

		/// <summary>
		/// A blank or whitespace name is replaced on Save by a default built from the size.
		/// </summary>
		public string strLayoutDisplayName = "";

		private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit cbScreenMode;
        private DevExpress.XtraEditors.TextEdit tbLayoutName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.PictureBox pbScreen;
        private DevExpress.XtraEditors.SpinEdit tbWidth;
        private DevExpress.XtraEditors.SpinEdit tbHeight;
        private DevExpress.XtraEditors.ImageListBoxControl ilbDevices;
        private System.Windows.Forms.ImageList ilDevices;
        private DevExpress.XtraBars.BarManager barManagerScreenSizeWizard;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerWizard;
        private DevExpress.XtraEditors.GroupControl groupControl1;

		public frmLayout(bool bSubPrompt)
		{
			InitializeComponent();
			_bSubPrompt = bSubPrompt;
		}

		/// <summary>
		/// The combo items must be added before the preset mode can be selected by its item data.
		/// </summary>
		private void frmLayout_Load(object sender, EventArgs e)
		{
			tbHeight.Text = szResult.Height.ToString();
			tbWidth.Text = szResult.Width.ToString();
			tbLayoutName.Text = strLayoutDisplayName;

			cbScreenMode.Properties.Items.Add(new ComboBoxItemData(Properties.Resources.ProgramSettings_ScreenMode_Default, SafeEnumToString(ITGlobalEnums.FullScreenMode.Normal)));
			cbScreenMode.Properties.Items.Add(new ComboBoxItemData(Properties.Resources.ProgramSettings_ScreenMode_DisabledBars, SafeEnumToString(ITGlobalEnums.FullScreenMode.DisabledBars)));
			cbScreenMode.Properties.Items.Add(new ComboBoxItemData(Properties.Resources.ProgramSettings_ScreenMode_CaptionOnly, SafeEnumToString(ITGlobalEnums.FullScreenMode.CaptionOnly)));
			cbScreenMode.Properties.Items.Add(new ComboBoxItemData(Properties.Resources.ProgramSettings_ScreenMode_Fullscreen, SafeEnumToString(ITGlobalEnums.FullScreenMode.Fullscreen)));

			// Save turns the selected ItemData back into the enum through SafeInt, so this
			// conversion and that one must stay matched.
			SafeSelectComboItemData(cbScreenMode, SafeEnumToString(eFullscreenMode));

			if (_bSubPrompt)
			{
				// Runs after the preset selection, so a sub-prompt always ends on Fullscreen
				// whatever eFullscreenMode held.
				SafeSelectComboItemData(cbScreenMode, SafeEnumToString(ITGlobalEnums.FullScreenMode.Fullscreen));
				cbScreenMode.Enabled = false;
			}

			LoadListbox();
		}

		/// <summary>
		/// The second argument of each Add is an index into ilDevices, whose keys 0 to 7 are set in
		/// InitializeComponent; the portrait or landscape icon must match the size.
		/// </summary>
		private void LoadListbox()
		{
			ilbDevices.Items.Add(new DeviceSizeEntry("Windows Mobile / Windows CE Standard Portrait (240x320)", 240, 320), 0);
			ilbDevices.Items.Add(new DeviceSizeEntry("Windows Mobile / Windows CE VGA Portrait (480x640)", 480, 640), 2);
			ilbDevices.Items.Add(new DeviceSizeEntry("Windows Mobile / Windows CE Standard Landscape (320x240)", 320, 240), 1);
			ilbDevices.Items.Add(new DeviceSizeEntry("Windows Mobile / Windows CE VGA Landscape (640x480)", 640, 480), 3);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Phone Portrait (480x800)", 480, 800), 4);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Phone Portrait Half-Size (240x400)", 240, 400), 4);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Phone Landscape (800x480)", 800, 480), 5);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Phone Landscape Half-Size (400x240)", 400, 240), 5);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Portrait (800x1280)", 800, 1280), 6);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Portrait Half-Size (400x640)", 400, 640), 6);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Landscape (1280x800)", 1280, 800), 7);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Landscape Half-Size (640x400)", 640, 400), 7);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Portrait (600x1024)", 600, 1024), 6);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Portrait Half-Size (300x512)", 300, 512), 6);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Landscape (1024x600)", 1024, 600), 7);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android Tablet Landscape Half-Size (512x300)", 512, 300), 7);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android VGA Portrait (480x586)", 480, 586), 4);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android VGA Portrait Half-Size (240x293)", 240, 293), 4);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android VGA Landscape (586x480)", 586, 480), 5);
			ilbDevices.Items.Add(new DeviceSizeEntry("Android VGA Landscape Half-Size (293x240)", 293, 240), 5);
			// The four Apple sizes are listed only when the device configuration list returns a
			// device for type 144.
			if(GlobalCore.MainForm.DeviceCfgList.GetDeviceFromDeviceType(144) != null)
			{
				ilbDevices.Items.Add(new DeviceSizeEntry("iPhone/iPod Portrait (320x568)", 320, 568), 4);
				ilbDevices.Items.Add(new DeviceSizeEntry("iPhone/iPod Landscape (568x320)", 568, 320), 5);
				ilbDevices.Items.Add(new DeviceSizeEntry("iPad Portrait (768x1024)", 768, 1024), 4);
				ilbDevices.Items.Add(new DeviceSizeEntry("iPad Landscape (1024x768)", 1024, 768), 5);
			}
		}
		
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Values come from the editor text, not from szResult, so unsaved wizard picks and
			// typed sizes are what gets stored.
			szResult = new Size();
			szResult.Height = NorsaTec.GlobalHelpers.SafeInt(tbHeight.Text);
			szResult.Width = NorsaTec.GlobalHelpers.SafeInt(tbWidth.Text);
			strLayoutDisplayName = tbLayoutName.Text;
			if (strLayoutDisplayName.Trim().Length == 0)
				strLayoutDisplayName = ITPromptLayout.DefaultLayoutDisplayName(szResult.Width, szResult.Height);
			ComboBoxItemData ci = (ComboBoxItemData)cbScreenMode.SelectedItem;
			if (ci != null)
			{
				eFullscreenMode = (ITGlobalEnums.FullScreenMode)NorsaTec.GlobalHelpers.SafeInt(ci.ItemData);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// btnCancel is also the form's CancelButton, so Escape ends up here as well.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Fits the width:height ratio into pbScreen, scaling to its height first and falling back
		/// to its width when that overflows. With the 234x165 box and 240x320, zoom is 165/320,
		/// giving 123x165. With 1280x800, the height fit gives width 264, so zoom becomes 234/1280,
		/// giving about 234x146.
		/// </summary>
		private void pbScreen_Paint(object sender, PaintEventArgs e)
		{
			int ScreenHeight = NorsaTec.GlobalHelpers.SafeInt(tbHeight.Text);
			int ScreenWidth = NorsaTec.GlobalHelpers.SafeInt(tbWidth.Text);
			int h = 0;
			int w = 0;
			float zoomscale;
			zoomscale = pbScreen.ClientSize.Height / (float)ScreenHeight;
			h = (int)(ScreenHeight * zoomscale);
			w = (int)(ScreenWidth * zoomscale);
			if (w > pbScreen.ClientSize.Width)
			{
				zoomscale = pbScreen.ClientSize.Width / (float)ScreenWidth;
				h = (int)(ScreenHeight * zoomscale);
				w = (int)(ScreenWidth * zoomscale);
			}
			int ox = 0, oy = 0;

			// Anchored at the top-left corner. Width and height are reduced by one because
			// DrawRectangle paints one pixel past the given size, so the border would otherwise be
			// clipped.
			Rectangle r = new Rectangle(ox, oy, w - 1, h - 1);
			
			// Fill in the background because the common metrics does not work correctly on the different window systems. --> Gray
			using (Brush sb = new SolidBrush(Color.Gray))
				e.Graphics.FillRectangle(sb, r);

			// Draw a border --> Black
			using (Pen p1 = new Pen(Color.Black, 1))
				e.Graphics.DrawRectangle(p1, r);

			// Draw a 3D border --> Left, Top - Dark Gray
			using (Pen p2 = new Pen(Color.DarkGray, 1))
			{
				// The 3D lines sit one pixel inside the black border, on the left and top edges.
				e.Graphics.DrawLine(p2, r.Left + 1, r.Bottom - 1, r.Left + 1, r.Top + 1);
				e.Graphics.DrawLine(p2, r.Left + 1, r.Top + 1, r.Right - 1, r.Top + 1);
			}

			// Draw a 3D border --> Bottom, Right - Light Gray
			using (Pen p2 = new Pen(Color.LightGray, 1))
			{
				e.Graphics.DrawLine(p2, r.Left + 1, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
				e.Graphics.DrawLine(p2, r.Right - 1, r.Bottom - 1, r.Right - 1, r.Top + 1);
			}
		}

		/// <summary>
		/// Fires for spin buttons, typing and wizard picks alike.
		/// </summary>
		private void tbWidth_EditValueChanged(object sender, EventArgs e)
		{
			pbScreen.Invalidate();
			CalculateNewDefaultLayoutName();
		}

		private void tbHeight_EditValueChanged(object sender, EventArgs e)
		{
			pbScreen.Invalidate();
			CalculateNewDefaultLayoutName();
		}

		/// <summary>
		/// Double-click and Enter both apply the highlighted device size.
		/// </summary>
		private void ilbDevices_DoubleClick(object sender, EventArgs e)
		{
			WizardSelection();
		}

		private void ilbDevices_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				WizardSelection();
			}
		}

		/// <summary>
		/// Copies the screen size of the device picked in the wizard list into the width and height
		/// boxes and closes the wizard popup.
		/// </summary>
		private void WizardSelection()
		{
			// SelectedItem may be the ImageListBoxItem wrapper or the DeviceSizeEntry itself, so
			// both forms are tried.
			DevExpress.XtraEditors.Controls.ImageListBoxItem item = ilbDevices.SelectedItem as DevExpress.XtraEditors.Controls.ImageListBoxItem;
			DeviceSizeEntry entry = (item != null) ? item.Value as DeviceSizeEntry : ilbDevices.SelectedItem as DeviceSizeEntry;
			if (entry != null)
			{
				tbWidth.Text = entry.ScreenWidth.ToString();
				tbHeight.Text = entry.ScreenHeight.ToString();
			}
			// The popup closes even when nothing valid was selected.
			popupControlContainerWizard.HidePopup();
		}

		/// <summary>
		/// Regenerates the name only while it still has the form number, 'x', number, so a name
		/// typed by the user is kept. For example "240x320" splits at index 3 into "240" and "320",
		/// both numeric, so it is rebuilt from the current sizes, while "Main screen" has no 'x'
		/// and stays. The 'x' may be neither the first nor the last character, and only the first
		/// one counts.
		/// </summary>
		private void CalculateNewDefaultLayoutName()
		{
			string s = tbLayoutName.Text;
			int x = s.IndexOf('x');
			if (x > 0 && x < s.Length-1)
			{
				string strScreenWidth = s.Substring(0, x);
				string strScreenHeight = s.Substring(x + 1);
				if (IsNumeric(strScreenWidth, false, false) && IsNumeric(strScreenHeight, false, false))
				{
					tbLayoutName.Text = ITPromptLayout.DefaultLayoutDisplayName(NorsaTec.GlobalHelpers.SafeInt(tbWidth.Text), NorsaTec.GlobalHelpers.SafeInt(tbHeight.Text));
				}
			}
		}

		/// <summary>
		/// components owns the image list, popup container and bar manager, which were created with
		/// it as their container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup. Both SpinEdits are limited to whole numbers from 1 to 9999 in steps of
		/// 10, and the image-list key order defines the indexes used by LoadListbox.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLayout));
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.cbScreenMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tbLayoutName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.pbScreen = new System.Windows.Forms.PictureBox();
			this.tbWidth = new DevExpress.XtraEditors.SpinEdit();
			this.tbHeight = new DevExpress.XtraEditors.SpinEdit();
			this.ilbDevices = new DevExpress.XtraEditors.ImageListBoxControl();
			this.ilDevices = new System.Windows.Forms.ImageList(this.components);
			this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
			this.popupControlContainerWizard = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.barManagerScreenSizeWizard = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.cbScreenMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLayoutName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbScreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilbDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainerWizard)).BeginInit();
			this.popupControlContainerWizard.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManagerScreenSizeWizard)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(106, 264);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(187, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(14, 38);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(71, 13);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "Screen Height:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(17, 15);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(68, 13);
			this.labelControl2.TabIndex = 3;
			this.labelControl2.Text = "Screen Width:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(14, 241);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(66, 13);
			this.labelControl3.TabIndex = 6;
			this.labelControl3.Text = "Screen Mode:";
			// 
			// cbScreenMode
			// 
			this.cbScreenMode.Location = new System.Drawing.Point(106, 238);
			this.cbScreenMode.Name = "cbScreenMode";
			this.cbScreenMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbScreenMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbScreenMode.Size = new System.Drawing.Size(156, 20);
			this.cbScreenMode.TabIndex = 3;
			// 
			// tbLayoutName
			// 
			this.tbLayoutName.Location = new System.Drawing.Point(106, 209);
			this.tbLayoutName.Name = "tbLayoutName";
			this.tbLayoutName.Properties.MaxLength = 100;
			this.tbLayoutName.Size = new System.Drawing.Size(156, 20);
			this.tbLayoutName.TabIndex = 2;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(14, 212);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(67, 13);
			this.labelControl4.TabIndex = 8;
			this.labelControl4.Text = "Layout Name:";
			// 
			// pbScreen
			// 
			this.pbScreen.Location = new System.Drawing.Point(106, 38);
			this.pbScreen.Name = "pbScreen";
			this.pbScreen.Size = new System.Drawing.Size(234, 165);
			this.pbScreen.TabIndex = 9;
			this.pbScreen.TabStop = false;
			this.pbScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.pbScreen_Paint);
			// 
			// tbWidth
			// 
			this.tbWidth.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbWidth.Location = new System.Drawing.Point(106, 12);
			this.tbWidth.Name = "tbWidth";
			this.tbWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbWidth.Properties.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.tbWidth.Properties.IsFloatValue = false;
			this.tbWidth.Properties.Mask.EditMask = "n0";
			this.tbWidth.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
			this.tbWidth.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbWidth.Size = new System.Drawing.Size(54, 20);
			this.tbWidth.TabIndex = 0;
			this.tbWidth.EditValueChanged += new System.EventHandler(this.tbWidth_EditValueChanged);
			// 
			// tbHeight
			// 
			this.tbHeight.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbHeight.Location = new System.Drawing.Point(31, 57);
			this.tbHeight.Name = "tbHeight";
			this.tbHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbHeight.Properties.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.tbHeight.Properties.IsFloatValue = false;
			this.tbHeight.Properties.Mask.EditMask = "n0";
			this.tbHeight.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
			this.tbHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbHeight.Size = new System.Drawing.Size(54, 20);
			this.tbHeight.TabIndex = 1;
			this.tbHeight.EditValueChanged += new System.EventHandler(this.tbHeight_EditValueChanged);
			// 
			// ilbDevices
			// 
			this.ilbDevices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ilbDevices.ImageList = this.ilDevices;
			this.ilbDevices.Location = new System.Drawing.Point(2, 21);
			this.ilbDevices.Name = "ilbDevices";
			this.ilbDevices.Size = new System.Drawing.Size(332, 296);
			this.ilbDevices.TabIndex = 0;
			this.ilbDevices.DoubleClick += new System.EventHandler(this.ilbDevices_DoubleClick);
			this.ilbDevices.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ilbDevices_KeyPress);
			// 
			// ilDevices
			// 
			this.ilDevices.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevices.ImageStream")));
			this.ilDevices.TransparentColor = System.Drawing.Color.Transparent;
			this.ilDevices.Images.SetKeyName(0, "WM_Portrait_16.png");
			this.ilDevices.Images.SetKeyName(1, "WM_Landscape_16.png");
			this.ilDevices.Images.SetKeyName(2, "WM_VGA_Portrait_16.png");
			this.ilDevices.Images.SetKeyName(3, "WM_VGA_Landscape_16.png");
			this.ilDevices.Images.SetKeyName(4, "Android_Portrait_16.png");
			this.ilDevices.Images.SetKeyName(5, "Android_Landscape_16.png");
			this.ilDevices.Images.SetKeyName(6, "Tablet_Portrait_16.png");
			this.ilDevices.Images.SetKeyName(7, "Tablet_Landscape_16.png");
			// 
			// dropDownButton1
			// 
			this.dropDownButton1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.dropDownButton1.DropDownControl = this.popupControlContainerWizard;
			this.dropDownButton1.Image = Properties.Resources.ScreenSizeWizard_16;
			this.dropDownButton1.Location = new System.Drawing.Point(205, 11);
			this.dropDownButton1.Name = "dropDownButton1";
			this.dropDownButton1.Size = new System.Drawing.Size(135, 23);
			this.dropDownButton1.TabIndex = 14;
			this.dropDownButton1.Text = "Screen Size Wizard";
			// 
			// popupControlContainerWizard
			// 
			this.popupControlContainerWizard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupControlContainerWizard.Controls.Add(this.groupControl1);
			this.popupControlContainerWizard.Location = new System.Drawing.Point(268, 209);
			this.popupControlContainerWizard.Manager = this.barManagerScreenSizeWizard;
			this.popupControlContainerWizard.Name = "popupControlContainerWizard";
			this.popupControlContainerWizard.Size = new System.Drawing.Size(336, 319);
			this.popupControlContainerWizard.TabIndex = 19;
			this.popupControlContainerWizard.Visible = false;
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.ilbDevices);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(336, 319);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "These are some common device sizes";
			// 
			// barManagerScreenSizeWizard
			// 
			this.barManagerScreenSizeWizard.DockControls.Add(this.barDockControlTop);
			this.barManagerScreenSizeWizard.DockControls.Add(this.barDockControlBottom);
			this.barManagerScreenSizeWizard.DockControls.Add(this.barDockControlLeft);
			this.barManagerScreenSizeWizard.DockControls.Add(this.barDockControlRight);
			this.barManagerScreenSizeWizard.Form = this;
			this.barManagerScreenSizeWizard.MaxItemId = 0;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(357, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 297);
			this.barDockControlBottom.Size = new System.Drawing.Size(357, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 297);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(357, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 297);
			// 
			// frmLayout
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(357, 297);
			this.Controls.Add(this.popupControlContainerWizard);
			this.Controls.Add(this.dropDownButton1);
			this.Controls.Add(this.tbHeight);
			this.Controls.Add(this.tbWidth);
			this.Controls.Add(this.pbScreen);
			this.Controls.Add(this.tbLayoutName);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.cbScreenMode);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLayout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Layout";
			this.Load += new System.EventHandler(this.frmLayout_Load);
			((System.ComponentModel.ISupportInitialize)(this.cbScreenMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLayoutName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbScreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilbDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainerWizard)).EndInit();
			this.popupControlContainerWizard.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManagerScreenSizeWizard)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// A list entry for one preset size. ToString returns the label so the list box displays
		/// EntryName.
		/// </summary>
		private class DeviceSizeEntry
		{
			public int ScreenWidth;
			public int ScreenHeight;
			public string EntryName = "";

			public DeviceSizeEntry(string sEntryName, int iScreenWidth, int iScreenHeight)
			{
				EntryName = sEntryName;
				ScreenWidth = iScreenWidth;
				ScreenHeight = iScreenHeight;
			}
			public override string ToString()
			{
				return EntryName;
			}
		}
	}
}
