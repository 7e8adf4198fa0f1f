/*
 * Edits the collected-data and display-format settings of a list box input element at design time.
 * A host calls Initialize with the element, the parent form and a tooltip controller. On Load, the
 * display-format enum is loaded into its combo, and UpdateStatus copies the element's design
 * values into the editors. Each editor's change handler writes back in a fixed order: an undo
 * record, then the property's DesignValue, then the main form's change flag. Each function button
 * opens a script editor for the same property, and the _bFormLoading flag keeps the handlers quiet
 * while the code itself fills or sets the editors.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
namespace ValsaRio.ucPromptLayout.InputListbox
{
	/// <summary>
	/// The logic to render the display of stored list values for input objects.
	/// </summary>
	public class ucInputListboxDataCollected : ucPromptPropertiesBase
	{
		/// <summary>
		/// Owns ilFunction and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the two images the function buttons switch between through ImageIndex.
		/// </summary>
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		/// <summary>
		/// No editor on this control matches this button, so the override display field is
		/// reachable only through its script editor.
		/// </summary>
		private PropertyScriptToolTipButton fnOverrideDisplay;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private PropertyScriptToolTipButton fnDisplayFormat;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbDisplayFormat;
		private DevExpress.XtraEditors.GroupControl grpValidationFile;
		private PropertyScriptToolTipButton fnUniqueOnly;
		private DevExpress.XtraEditors.CheckEdit chkUniqueOnly;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private PropertyScriptToolTipButton fnDisplayField;
		private DevExpress.XtraEditors.ComboBoxEdit cbDisplayField;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private PropertyScriptToolTipButton fnItemDataField;
		private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		
		/// <summary>
		/// Builds the controls only; binding to an element waits for Initialize.
		/// </summary>
		public ucInputListboxDataCollected()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Call before the control loads, because Load runs UpdateStatus, which reads _Element; if
		/// Element is not an ITInputListbox, the buttons get no property links and the editors are
		/// not filled from it.
		/// </summary>
		public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
			
			// Set controller
			this.fnOverrideDisplay.ToolTipController = TTC;
			// All five function buttons share the caller's tooltip controller.
			this.fnDisplayField.ToolTipController = TTC;
			this.fnDisplayFormat.ToolTipController = TTC;
			this.fnItemDataField.ToolTipController = TTC;
			this.fnUniqueOnly.ToolTipController = TTC;
			// Link properties
			var element = Element as ITInputListbox;
			if (element != null) {
				// SetProperty ties each button to the property object it stands for.
				this.fnOverrideDisplay.SetProperty(element.OverrideDisplayField);
				this.fnDisplayField.SetProperty(element.DisplayField);
				this.fnDisplayFormat.SetProperty(element.DisplayFormat);
				this.fnItemDataField.SetProperty(element.ItemDataField);
				this.fnUniqueOnly.SetProperty(element.UniqueDataOnly);
			}
		}
		
		#region UI Handlers
		private void ucInputListboxDataCollected_Load(object sender, System.EventArgs e)
		{
			// Raised so that values set by code during loading do not reach the change handlers.
			_bFormLoading = true;
			
			// Fill Enums
			this.cbDisplayFormat.Properties.Items.AddEnum(typeof(ITInput.ListDisplayFormats));
			
			UpdateStatus();
			
			_bFormLoading = false;
		}
		
		/// <summary>
		/// Resyncs every editor and button image from the element; it can be called again at any
		/// time after Initialize.
		/// </summary>
		public override void UpdateStatus()
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				// Runs first because it clears the item lists and drops _bFormLoading back to
				// false when it ends, which is why the flag is raised again on the next line.
				FillFieldList();
				_bFormLoading = true;
				
				// Setting EditValue can fire SelectedIndexChanged; with the flag up, the handlers
				// return without recording undo or marking a change.
				this.cbItemDataField.EditValue = element.ItemDataField.DesignValue;
				this.cbDisplayField.EditValue = element.DisplayField.DesignValue;
				// Each ImageIndex, an index into ilFunction, comes from GlobalCore for that
				// property, so each button can show a different image.
				this.fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.OverrideDisplayField);
				this.fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DisplayField);
				this.fnDisplayFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DisplayFormat);
				this.fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ItemDataField);
				this.fnUniqueOnly.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.UniqueDataOnly);
				this.cbDisplayFormat.EditValue = element.DisplayFormat.DesignValue;
				// UniqueDataOnly is the one bool property and goes straight to Checked.
				this.chkUniqueOnly.Checked = element.UniqueDataOnly.DesignValue;
				_bFormLoading = false;
			}
			
			bool disabled = false;
			
			this.cbItemDataField.Enabled = !disabled;
			this.cbDisplayField.Enabled = !disabled;
			this.chkUniqueOnly.Enabled = !disabled;
			this.cbDisplayFormat.Enabled = !disabled;
		}
		
		/// <summary>
		/// Gives both field combos the same list of save field names; if fetching throws, the error
		/// is logged and the combos may be left empty or partly filled.
		/// </summary>
		private void FillFieldList()
		{
			_bFormLoading = true;
			
			try {
				if ((_Element is ITInputListbox)) {
					// Clearing first keeps entries from doubling when UpdateStatus runs more than
					// once.
					this.cbDisplayField.Properties.Items.Clear();
					this.cbItemDataField.Properties.Items.Clear();
					
					// List all save fields
					var fieldList = GlobalCore.Program.ClientGetSaveFieldList();
					foreach (string fieldname in fieldList) {
						this.cbDisplayField.Properties.Items.Add(fieldname);
						this.cbItemDataField.Properties.Items.Add(fieldname);
					}
				}
			} catch (Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
			
			_bFormLoading = false;
		}
		
		private void cbItemDataField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made by code while the editors are being filled or set.
			if (_bFormLoading) {
				return;
			}
			try {
				var element = _Element as ITInputListbox;
				if (element != null) {
					// Record value change
					if (GlobalCore.MainForm != null) {
						// Recorded before the assignment below so it captures the old DesignValue;
						// for a change from "Name" to "Code" the record holds old "Name" and new
						// "Code", but after the assignment both would read "Code".
						GlobalCore.MainForm.RecordUndoProperty(element.ItemDataField,element.ItemDataField.DesignValue, GlobalHelpers.SafeString(this.cbItemDataField.EditValue));
					}
					
					// Save value
					element.ItemDataField.DesignValue = GlobalHelpers.SafeString(this.cbItemDataField.EditValue);
					
					// Set Flag
					if (GlobalCore.MainForm != null) {
						// Marks the main form as changed only after the value is stored.
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			} catch (Exception ex) {
				// Exceptions are logged and not rethrown, so the editor can show a value the
				// element did not take.
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		
		private void fnItemDataField_Click(object sender, System.EventArgs e)
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				if (GlobalCore.MainForm != null) {
					// Opens a script editor on ItemDataField in the DRAVEVEX script language as an
					// alternative to picking a fixed field.
					GlobalCore.MainForm.AddScriptEditorForm(element.ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		private void cbDisplayField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_bFormLoading) {
				return;
			}
			try {
				var element = _Element as ITInputListbox;
				if (element != null) {
					// Record value change
					if (GlobalCore.MainForm != null) {
						// Same undo, save and flag order as for the data field.
						GlobalCore.MainForm.RecordUndoProperty(element.DisplayField,element.DisplayField.DesignValue, GlobalHelpers.SafeString(this.cbDisplayField.EditValue));
					}
					
					// Save value
					element.DisplayField.DesignValue = GlobalHelpers.SafeString(this.cbDisplayField.EditValue);
					
					// Set Flag
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			} catch (Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		
		private void fnDisplayField_Click(object sender, System.EventArgs e)
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(element.DisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		
		private void chkUniqueOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_bFormLoading) {
				return;
			}
			try {
				var element = _Element as ITInputListbox;
				if (element != null) {
					// Record value change
					if (GlobalCore.MainForm != null) {
						// Checked is already a bool, so no SafeString conversion is needed.
						GlobalCore.MainForm.RecordUndoProperty(element.UniqueDataOnly,element.UniqueDataOnly.DesignValue, this.chkUniqueOnly.Checked);
					}
					
					// Save value
					element.UniqueDataOnly.DesignValue = this.chkUniqueOnly.Checked;
					
					// Set Flag
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			} catch (Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		
		private void fnUniqueOnly_Click(object sender, System.EventArgs e)
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(element.UniqueDataOnly, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		
		private void cbDisplayFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_bFormLoading) {
				return;
			}
			try {
				var element = _Element as ITInputListbox;
				if (element != null) {
					// Record value change
					if (GlobalCore.MainForm != null) {
						// Unboxing EditValue to the enum throws if it is null or another type; the
						// catch below logs it, and neither the undo record nor the value changes.
						GlobalCore.MainForm.RecordUndoProperty(element.DisplayFormat,element.DisplayFormat.DesignValue, (ITInput.ListDisplayFormats)this.cbDisplayFormat.EditValue);
					}
					
					// Save value
					element.DisplayFormat.DesignValue = (ITInput.ListDisplayFormats)this.cbDisplayFormat.EditValue;
					
					// Set Flag
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			} catch (Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		
		private void fnDisplayFormat_Click(object sender, System.EventArgs e)
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(element.DisplayFormat, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		
		private void fnOverrideDisplay_Click(object sender, System.EventArgs e)
		{
			var element = _Element as ITInputListbox;
			if (element != null) {
				if (GlobalCore.MainForm != null) {
					// This is the only way this control offers to edit the override display field.
					GlobalCore.MainForm.AddScriptEditorForm(element.OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		#endregion
		
		#region "Designer code"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on explicit disposal and only if
			// InitializeComponent created it.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxDataCollected));
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.fnOverrideDisplay = new PropertyScriptToolTipButton();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.fnDisplayFormat = new PropertyScriptToolTipButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.cbDisplayFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.grpValidationFile = new DevExpress.XtraEditors.GroupControl();
			this.fnUniqueOnly = new PropertyScriptToolTipButton();
			this.chkUniqueOnly = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.fnDisplayField = new PropertyScriptToolTipButton();
			this.cbDisplayField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.fnItemDataField = new PropertyScriptToolTipButton();
			this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).BeginInit();
			this.grpValidationFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUniqueOnly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.fnOverrideDisplay);
			this.groupControl1.Controls.Add(this.labelControl7);
			this.groupControl1.Controls.Add(this.fnDisplayFormat);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.cbDisplayFormat);
			this.groupControl1.Location = new System.Drawing.Point(3, 120);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(344, 86);
			this.groupControl1.TabIndex = 14;
			this.groupControl1.Text = "Display Format";
			// 
			// fnOverrideDisplay
			// 
			this.fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnOverrideDisplay.ImageIndex = 0;
			this.fnOverrideDisplay.ImageList = this.ilFunction;
			this.fnOverrideDisplay.Location = new System.Drawing.Point(304, 52);
			this.fnOverrideDisplay.Name = "fnOverrideDisplay";
			this.fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
			this.fnOverrideDisplay.TabIndex = 44;
			this.fnOverrideDisplay.TabStop = false;
			this.fnOverrideDisplay.Click += new System.EventHandler(this.fnOverrideDisplay_Click);
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(179, 56);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(108, 13);
			this.labelControl7.TabIndex = 43;
			this.labelControl7.Text = "Override Display Field:";
			// 
			// fnDisplayFormat
			// 
			this.fnDisplayFormat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnDisplayFormat.ImageIndex = 0;
			this.fnDisplayFormat.ImageList = this.ilFunction;
			this.fnDisplayFormat.Location = new System.Drawing.Point(304, 26);
			this.fnDisplayFormat.Name = "fnDisplayFormat";
			this.fnDisplayFormat.Size = new System.Drawing.Size(22, 20);
			this.fnDisplayFormat.TabIndex = 42;
			this.fnDisplayFormat.TabStop = false;
			this.fnDisplayFormat.Click += new System.EventHandler(this.fnDisplayFormat_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(15, 29);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(75, 13);
			this.labelControl6.TabIndex = 37;
			this.labelControl6.Text = "Display Format:";
			// 
			// cbDisplayFormat
			// 
			this.cbDisplayFormat.Location = new System.Drawing.Point(111, 26);
			this.cbDisplayFormat.Name = "cbDisplayFormat";
			this.cbDisplayFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
									new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbDisplayFormat.Size = new System.Drawing.Size(176, 20);
			this.cbDisplayFormat.TabIndex = 36;
			this.cbDisplayFormat.SelectedIndexChanged += new System.EventHandler(this.cbDisplayFormat_SelectedIndexChanged);
			// 
			// grpValidationFile
			// 
			this.grpValidationFile.Controls.Add(this.fnUniqueOnly);
			this.grpValidationFile.Controls.Add(this.chkUniqueOnly);
			this.grpValidationFile.Controls.Add(this.labelControl5);
			this.grpValidationFile.Controls.Add(this.fnDisplayField);
			this.grpValidationFile.Controls.Add(this.cbDisplayField);
			this.grpValidationFile.Controls.Add(this.labelControl3);
			this.grpValidationFile.Controls.Add(this.fnItemDataField);
			this.grpValidationFile.Controls.Add(this.cbItemDataField);
			this.grpValidationFile.Controls.Add(this.labelControl2);
			this.grpValidationFile.Location = new System.Drawing.Point(3, 3);
			this.grpValidationFile.Name = "grpValidationFile";
			this.grpValidationFile.Size = new System.Drawing.Size(344, 111);
			this.grpValidationFile.TabIndex = 13;
			this.grpValidationFile.Text = "Collected Data";
			// 
			// fnUniqueOnly
			// 
			this.fnUniqueOnly.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnUniqueOnly.ImageIndex = 0;
			this.fnUniqueOnly.ImageList = this.ilFunction;
			this.fnUniqueOnly.Location = new System.Drawing.Point(304, 79);
			this.fnUniqueOnly.Name = "fnUniqueOnly";
			this.fnUniqueOnly.Size = new System.Drawing.Size(22, 20);
			this.fnUniqueOnly.TabIndex = 44;
			this.fnUniqueOnly.TabStop = false;
			this.fnUniqueOnly.Click += new System.EventHandler(this.fnUniqueOnly_Click);
			// 
			// chkUniqueOnly
			// 
			this.chkUniqueOnly.Location = new System.Drawing.Point(109, 80);
			this.chkUniqueOnly.Name = "chkUniqueOnly";
			this.chkUniqueOnly.Properties.Caption = "";
			this.chkUniqueOnly.Size = new System.Drawing.Size(26, 19);
			this.chkUniqueOnly.TabIndex = 43;
			this.chkUniqueOnly.CheckedChanged += new System.EventHandler(this.chkUniqueOnly_CheckedChanged);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(15, 83);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(88, 13);
			this.labelControl5.TabIndex = 42;
			this.labelControl5.Text = "Unique Data Only:";
			// 
			// fnDisplayField
			// 
			this.fnDisplayField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnDisplayField.ImageIndex = 0;
			this.fnDisplayField.ImageList = this.ilFunction;
			this.fnDisplayField.Location = new System.Drawing.Point(304, 54);
			this.fnDisplayField.Name = "fnDisplayField";
			this.fnDisplayField.Size = new System.Drawing.Size(22, 20);
			this.fnDisplayField.TabIndex = 41;
			this.fnDisplayField.TabStop = false;
			this.fnDisplayField.Click += new System.EventHandler(this.fnDisplayField_Click);
			// 
			// cbDisplayField
			// 
			this.cbDisplayField.Location = new System.Drawing.Point(111, 54);
			this.cbDisplayField.Name = "cbDisplayField";
			this.cbDisplayField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
									new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbDisplayField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbDisplayField.Size = new System.Drawing.Size(176, 20);
			this.cbDisplayField.TabIndex = 40;
			this.cbDisplayField.SelectedIndexChanged += new System.EventHandler(this.cbDisplayField_SelectedIndexChanged);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(15, 57);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(80, 13);
			this.labelControl3.TabIndex = 39;
			this.labelControl3.Text = "Field for Display:";
			// 
			// fnItemDataField
			// 
			this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnItemDataField.ImageIndex = 0;
			this.fnItemDataField.ImageList = this.ilFunction;
			this.fnItemDataField.Location = new System.Drawing.Point(304, 28);
			this.fnItemDataField.Name = "fnItemDataField";
			this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
			this.fnItemDataField.TabIndex = 38;
			this.fnItemDataField.TabStop = false;
			this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
			// 
			// cbItemDataField
			// 
			this.cbItemDataField.Location = new System.Drawing.Point(111, 28);
			this.cbItemDataField.Name = "cbItemDataField";
			this.cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
									new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbItemDataField.Size = new System.Drawing.Size(176, 20);
			this.cbItemDataField.TabIndex = 37;
			this.cbItemDataField.SelectedIndexChanged += new System.EventHandler(this.cbItemDataField_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(15, 31);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(69, 13);
			this.labelControl2.TabIndex = 36;
			this.labelControl2.Text = "Field for Data:";
			// 
			// ucInputListboxDataCollected
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.grpValidationFile);
			this.Name = "ucInputListboxDataCollected";
			this.Size = new System.Drawing.Size(351, 209);
			this.Load += new System.EventHandler(this.ucInputListboxDataCollected_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).EndInit();
			this.grpValidationFile.ResumeLayout(false);
			this.grpValidationFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUniqueOnly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
