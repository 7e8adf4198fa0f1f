/*
 * A property panel that edits a report's page-level design values: its name, size units, page
 * width and height, and background color. Initialize copies the report's DesignValue fields into
 * the editors while _bFormLoading is true, so the change handlers return early during that load.
 * After that, each handler records the old and new value for undo through GlobalCore.MainForm and
 * writes the new DesignValue. It then asks the parent frmReportEditor to resize, redraw or mark
 * itself changed. UpdateStatus refreshes the color palette and the script button image, and locks
 * editing while a simulator runs.
 */
using DevExpress.XtraDialogs;
using System;

namespace ValsaRio.ucReportEditor
{
	internal class ucReportEditor_Report : ucReportEditor_Base
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbSizeUnits;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit tbReportName;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lbWidthUnits;
		private DevExpress.XtraEditors.LabelControl lbHeightUnits;
		private DevExpress.XtraEditors.SpinEdit spinPageHeight;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SpinEdit spinPageWidth;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.Utils.ToolTipController tooltipCtrl;
		private ZColorPickEdit colorBackground;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBackgroundColor;

		public ucReportEditor_Report()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the report being edited and the selected object; the controls stay empty until
		/// Initialize is called.
		/// </summary>
		public ucReportEditor_Report(EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject Obj)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Initialize other variables here.
			_object = Obj;
			_report = Report;
		}

		/// <summary>
		/// Fills every editor from the report and then hooks the panel to the parent form. It runs
		/// with _bFormLoading set so that assigning EditValue here does not record undo steps or
		/// mark the report changed.
		/// </summary>
		public override void Initialize(frmReportEditor frmParent)
		{
			this._ParentForm = frmParent;
			_bFormLoading = true;
			try
			{
				tbReportName.Text = _report.ReportName.DesignValue;

				cbSizeUnits.Properties.Items.AddEnum(typeof(EvneNex.Reports.ITReport.ReportUnitsEnum));
				cbSizeUnits.EditValue = _report.ReportUnits.DesignValue;
				UpdateUnitLabels();
				// Runs before width and height are loaded, so the spin limits already match the
				// report's units when those values are assigned.
				SetMaxSizes(_report.ReportUnits.DesignValue);

				this.spinPageWidth.EditValue = _report.ReportWidth.DesignValue;
				this.spinPageHeight.EditValue = _report.ReportHeight.DesignValue;

				colorBackground.Color = _report.BackgroundColor.DesignValue;

				if (_ParentForm != null)
				{
					_ParentForm.ResizePanel(-1);
					// update the range bars
					_ParentForm.UpdateRanges();
				}

				// The picker's automatic choice is the property's default value, and Transparent
				// is taken out of the Web palette.
				this.colorBackground.Properties.AutomaticColor = _report.BackgroundColor.DefaultValue;
				this.colorBackground.RemoveColorByName("Web", "Transparent");
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			// Sits outside the try, so the handlers become live again even when loading threw
			// partway through.
			_bFormLoading = false;
		}

		public override void UpdateStatus()
		{

			// Reloads the shared custom colors each time, picking up anything saved by
			// colorBackground_EditValueChanged.
			colorBackground.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();


			// Chooses between the two images in ilFunction, depending on the state GlobalCore
			// reports for the BackgroundColor property.
			fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_report.BackgroundColor);


			// see if there is an active simulator
			// if simulation is being run then the user can't change some properties at the report level
			bool bSimulatorActive = (GlobalCore.MainForm != null) ? GlobalCore.MainForm.IsSimulatorActive() : false;
			this.tbReportName.Enabled = !bSimulatorActive;
			// The units combo is disabled in every case, whether or not a simulator is running.
			this.cbSizeUnits.Enabled = false;  // not allowed to change units - probably for the life of the object !
			this.spinPageHeight.Enabled = !bSimulatorActive;
			this.spinPageWidth.Enabled = !bSimulatorActive;
			this.colorBackground.Enabled = !bSimulatorActive;
		}

		void UpdateUnitLabels()
		{
			try
			{
				// Any unit value other than Inches or Centimeters falls through to the pixel
				// labels.
				switch (_report.ReportUnits.DesignValue)
				{
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Inches:
						this.lbHeightUnits.Text = "in";
						this.lbWidthUnits.Text = "in";
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Centimeters:
						this.lbHeightUnits.Text = "cm";
						this.lbWidthUnits.Text = "cm";
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Pixels:
					default:
						this.lbHeightUnits.Text = "pixels";
						this.lbWidthUnits.Text = "pixels";
						break;
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Takes the units as a parameter rather than reading the report, because the units handler
		/// calls it before storing the new units. For example, Centimeters caps both spins at 50.
		/// </summary>
		void SetMaxSizes(EvneNex.Reports.ITReport.ReportUnitsEnum Units)
		{
			try
			{
				switch (Units)
				{
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Inches:
						this.spinPageWidth.Properties.MaxValue = 20;
						this.spinPageHeight.Properties.MaxValue = 20;
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Centimeters:
						this.spinPageWidth.Properties.MaxValue = 50;
						this.spinPageHeight.Properties.MaxValue = 50;
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Pixels:
					default:
						this.spinPageWidth.Properties.MaxValue = 6000;
						this.spinPageHeight.Properties.MaxValue = 6000;
						break;
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// The undo entry is recorded before the assignment because it needs the old DesignValue.
		/// </summary>
		private void tbReportName_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			// big gotcha - forgot to record this as an undoable property !
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.RecordUndoProperty(_report.ReportName, _report.ReportName.DesignValue, this.tbReportName.Text);

			_report.ReportName.DesignValue = this.tbReportName.Text;

			// have to toggle change flags
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.UpdateChildStatus();

			if (_ParentForm != null)
				_ParentForm.SetChanged(true);
		}

		/// <summary>
		/// The steps run in a fixed order. First undo is recorded, then ConvertSizes receives the
		/// old and new units while the report still holds the old ones. After that the spin limits
		/// are reset, the new units are stored, and the labels follow. Storing the units first
		/// would pass ConvertSizes the same unit twice.
		/// </summary>
		private void cbSizeUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.RecordUndoProperty(_report.ReportUnits, _report.ReportUnits.DesignValue, this.cbSizeUnits.EditValue);

			// just set the SizeUnits as far as the parent form is concerned
			// that will cause a conversion and update of the displayed parameters
			if (_ParentForm != null)
				_ParentForm.ConvertSizes(_report.ReportUnits.DesignValue, (EvneNex.Reports.ITReport.ReportUnitsEnum)this.cbSizeUnits.EditValue);

			SetMaxSizes((EvneNex.Reports.ITReport.ReportUnitsEnum)this.cbSizeUnits.EditValue);

			_report.ReportUnits.DesignValue = (EvneNex.Reports.ITReport.ReportUnitsEnum)this.cbSizeUnits.EditValue;
			UpdateUnitLabels();

			if (_ParentForm != null)
			{
				_ParentForm.UnitsChanged();
				_ParentForm.SetChanged(true);
			}
		}

		/// <summary>
		/// The spin's decimal Value is converted with SafeDouble both for the undo record and for
		/// the stored width, so the two values match.
		/// </summary>
		private void spinPageWidth_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			// record for undo
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.RecordUndoProperty(_report.ReportWidth, _report.ReportWidth.DesignValue, NorsaTec.GlobalHelpers.SafeDouble(this.spinPageWidth.Value));

			_report.ReportWidth.DesignValue = NorsaTec.GlobalHelpers.SafeDouble(this.spinPageWidth.Value);

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.SetChangeFlag();

			if (_ParentForm != null)
			{
				// resize the parent form panel
				_ParentForm.ResizePanel(-1);
				// update the range bars
				_ParentForm.UpdateRanges();
				// redraw the screen
				_ParentForm.ForceRedraw();

				_ParentForm.SetChanged(true);
			}
		}

		private void spinPageHeight_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			// record for undo
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.RecordUndoProperty(_report.ReportHeight, _report.ReportHeight.DesignValue, NorsaTec.GlobalHelpers.SafeDouble(this.spinPageHeight.Value));

			// Unlike the width handler, this one does not call SetChangeFlag on the main form;
			// only the parent form is marked changed.
			_report.ReportHeight.DesignValue = NorsaTec.GlobalHelpers.SafeDouble(this.spinPageHeight.Value);

			if (_ParentForm != null)
			{
				// resize the parent form panel
				_ParentForm.ResizePanel(-1);
				// update the range bars
				_ParentForm.UpdateRanges();
				// redraw the screen
				_ParentForm.ForceRedraw();

				_ParentForm.SetChanged(true);
			}
		}

		private void colorBackground_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			// record for undo
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.RecordUndoProperty(_report.BackgroundColor, _report.BackgroundColor.DesignValue, this.colorBackground.Color);

			_report.BackgroundColor.DesignValue = colorBackground.Color;
			// Saves the palette so that colors added in this picker appear the next time
			// UpdateStatus loads them.
			NorsaTec.GlobalHelpers.SaveCustomColors(colorBackground.Properties.CustomColors);

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.SetChangeFlag();

			if (_ParentForm != null)
				_ParentForm.ForceRedraw();

			// Refreshes the parent's status after the redraw, which in turn can update this
			// panel's script button.
			if (_ParentForm != null)
				_ParentForm.UpdateStatus();
		}

		/// <summary>
		/// Opens a script editor bound to the BackgroundColor property.
		/// </summary>
		private void fnBackgroundColor_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.AddScriptEditorForm(_report.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Only script buttons get a custom tooltip. When a button returns none, the tip is
		/// suppressed instead of showing an empty one.
		/// </summary>
		private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			ucPromptLayout.PropertyScriptToolTipButton tipButton = e.SelectedObject as ucPromptLayout.PropertyScriptToolTipButton;
			if (tipButton != null)
			{
				DevExpress.Utils.SuperToolTip tip = tipButton.GetToolTip();
				if (tip == null)
				{
					e.Show = false;
					return;
				}
				e.SuperTip = tip;
			}
		}

		/// <summary>
		/// components owns the ImageList and the ToolTipController, which are created with it in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The spins start with a minimum and initial value of 0.1, because the decimal flags word
		/// 65536 means scale 1. Their maximum starts at 20, the inch limit, until SetMaxSizes
		/// replaces it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportEditor_Report));
			this.cbSizeUnits = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.tbReportName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lbWidthUnits = new DevExpress.XtraEditors.LabelControl();
			this.lbHeightUnits = new DevExpress.XtraEditors.LabelControl();
			this.spinPageHeight = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.spinPageWidth = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
			this.colorBackground = new ZColorPickEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			((System.ComponentModel.ISupportInitialize)(this.cbSizeUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbReportName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPageHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPageWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cbSizeUnits
			// 
			this.cbSizeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbSizeUnits.Enabled = false;
			this.cbSizeUnits.Location = new System.Drawing.Point(76, 29);
			this.cbSizeUnits.Name = "cbSizeUnits";
			this.cbSizeUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbSizeUnits.Size = new System.Drawing.Size(111, 20);
			this.cbSizeUnits.TabIndex = 11;
			this.cbSizeUnits.SelectedIndexChanged += new System.EventHandler(this.cbSizeUnits_SelectedIndexChanged);
			// 
			// tooltipCtrl
			// 
			this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(3, 32);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(50, 13);
			this.labelControl4.TabIndex = 10;
			this.labelControl4.Text = "Size Units:";
			// 
			// tbReportName
			// 
			this.tbReportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbReportName.Location = new System.Drawing.Point(76, 3);
			this.tbReportName.Name = "tbReportName";
			this.tbReportName.Size = new System.Drawing.Size(111, 20);
			this.tbReportName.TabIndex = 9;
			this.tbReportName.EditValueChanged += new System.EventHandler(this.tbReportName_EditValueChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(3, 6);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(67, 13);
			this.labelControl1.TabIndex = 8;
			this.labelControl1.Text = "Report Name:";
			// 
			// lbWidthUnits
			// 
			this.lbWidthUnits.Location = new System.Drawing.Point(149, 58);
			this.lbWidthUnits.Name = "lbWidthUnits";
			this.lbWidthUnits.Size = new System.Drawing.Size(8, 13);
			this.lbWidthUnits.TabIndex = 17;
			this.lbWidthUnits.Text = "in";
			// 
			// lbHeightUnits
			// 
			this.lbHeightUnits.Location = new System.Drawing.Point(149, 84);
			this.lbHeightUnits.Name = "lbHeightUnits";
			this.lbHeightUnits.Size = new System.Drawing.Size(8, 13);
			this.lbHeightUnits.TabIndex = 16;
			this.lbHeightUnits.Text = "in";
			// 
			// spinPageHeight
			// 
			this.spinPageHeight.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinPageHeight.Location = new System.Drawing.Point(76, 81);
			this.spinPageHeight.Name = "spinPageHeight";
			this.spinPageHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinPageHeight.Properties.MaxValue = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.spinPageHeight.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinPageHeight.Size = new System.Drawing.Size(67, 20);
			this.spinPageHeight.TabIndex = 15;
			this.spinPageHeight.EditValueChanged += new System.EventHandler(this.spinPageHeight_EditValueChanged);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(3, 84);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(62, 13);
			this.labelControl3.TabIndex = 14;
			this.labelControl3.Text = "Page Height:";
			// 
			// spinPageWidth
			// 
			this.spinPageWidth.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinPageWidth.Location = new System.Drawing.Point(76, 55);
			this.spinPageWidth.Name = "spinPageWidth";
			this.spinPageWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinPageWidth.Properties.MaxValue = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.spinPageWidth.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinPageWidth.Size = new System.Drawing.Size(67, 20);
			this.spinPageWidth.TabIndex = 13;
			this.spinPageWidth.EditValueChanged += new System.EventHandler(this.spinPageWidth_EditValueChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(3, 58);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(59, 13);
			this.labelControl2.TabIndex = 12;
			this.labelControl2.Text = "Page Width:";
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// colorBackground
			// 
			this.colorBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.colorBackground.EditValue = System.Drawing.Color.Empty;
			this.colorBackground.Location = new System.Drawing.Point(76, 107);
			this.colorBackground.Name = "colorBackground";
			this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackground.Properties.ShowSystemColors = false;
			this.colorBackground.Size = new System.Drawing.Size(85, 20);
			this.colorBackground.TabIndex = 42;
			this.colorBackground.EditValueChanged += new System.EventHandler(this.colorBackground_EditValueChanged);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(3, 110);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(60, 13);
			this.labelControl5.TabIndex = 43;
			this.labelControl5.Text = "Background:";
			// 
			// fnBackgroundColor
			// 
			this.fnBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundColor.ImageIndex = 0;
			this.fnBackgroundColor.ImageList = this.ilFunction;
			this.fnBackgroundColor.Location = new System.Drawing.Point(161, 107);
			this.fnBackgroundColor.Name = "fnBackgroundColor";
			this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundColor.TabIndex = 44;
			this.fnBackgroundColor.TabStop = false;
			this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
			// 
			// ucReportEditor_Report
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.colorBackground);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.fnBackgroundColor);
			this.Controls.Add(this.lbWidthUnits);
			this.Controls.Add(this.lbHeightUnits);
			this.Controls.Add(this.spinPageHeight);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.spinPageWidth);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.cbSizeUnits);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.tbReportName);
			this.Controls.Add(this.labelControl1);
			this.Name = "ucReportEditor_Report";
			this.Size = new System.Drawing.Size(190, 245);
			((System.ComponentModel.ISupportInitialize)(this.cbSizeUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbReportName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPageHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPageWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
