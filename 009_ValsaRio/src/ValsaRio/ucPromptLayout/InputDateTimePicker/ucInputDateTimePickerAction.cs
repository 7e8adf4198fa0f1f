/*
 * Edits the enter-key action and the script events of a date-time picker input element in a
 * DevExpress user control. Initialize stores the element and parent form, shares one tooltip
 * controller across the script buttons and hands each button its script property. The Load handler
 * fills the after-enter combo from the AfterActions enum and then calls UpdateStatus to show the
 * element's current settings. Changing the combo writes the value back with an undo record and
 * sets the change flag, while each event button opens a script editor through GlobalCore.MainForm.
 * Initialize must run before Load, because Load reads _Element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EvneNex;
using EvneNex.Elements;
using ValsaRio;
using static ValsaRio.GlobalCore;

namespace ValsaRio.ucPromptLayout.InputDateTimePicker
{
	public class ucInputDateTimePickerAction : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Element being edited; every handler casts it to ITInputDateTimePicker and does nothing
		/// when the cast fails.
		/// </summary>
		ITElement _Element = null;
		protected frmPromptLayout _ParentForm = null;
		/// <summary>
		/// True while Load fills and sets the combo, so the SelectedIndexChanged raised by
		/// UpdateStatus does not write back or record undo; it is cleared only when the element is
		/// a date-time picker, otherwise combo changes are never applied.
		/// </summary>
		private bool _bFormLoading = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbAfterEnter;
		private PropertyScriptToolTipButton fnAfterEnter;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private PropertyScriptToolTipButton btnValidationEvent;
		private PropertyScriptToolTipButton btnValueChangedEvent;
		private PropertyScriptToolTipButton btnClickEvent;
		private PropertyScriptToolTipButton btnLoseFocusEvent;
		private PropertyScriptToolTipButton btnGetFocusEvent;

		public ucInputDateTimePickerAction()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With a non-date-time-picker element, the buttons get only the tooltip controller and no
		/// script property.
		/// </summary>
		public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;

			fnAfterEnter.ToolTipController = TTC;
			btnClickEvent.ToolTipController = TTC;
			btnGetFocusEvent.ToolTipController = TTC;
			btnLoseFocusEvent.ToolTipController = TTC;
			btnValidationEvent.ToolTipController = TTC;
			btnValueChangedEvent.ToolTipController = TTC;

			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if (a != null)
			{
				fnAfterEnter.SetProperty(a.AfterEnterAction);
				btnClickEvent.SetProperty(a.ClickedEvent);
				btnGetFocusEvent.SetProperty(a.GetFocusEvent);
				btnLoseFocusEvent.SetProperty(a.LoseFocusEvent);
				btnValidationEvent.SetProperty(a.ValidationEvent);
				btnValueChangedEvent.SetProperty(a.ValueChangedEvent);
			}
		}

		private void ucInputDateTimePickerAction_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			// Items must exist before UpdateStatus sets EditValue so the combo can match the
			// stored enum value to an entry.
			cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
			if (_Element is ITInputDateTimePicker a)
			{
				UpdateStatus();
				_bFormLoading = false;
			}
		}

		/// <summary>
		/// Public so the owner can refresh the display after a script changes; each button's image
		/// index comes from GlobalCore.GetFunctionButtonImageIndex for its script property,
		/// choosing an image from ilFunction.
		/// </summary>
		public void UpdateStatus()
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if (a != null)
			{
				fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.AfterEnterAction);
				btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.GetFocusEvent);
				btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.LoseFocusEvent);
				btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.ClickedEvent);
				btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.ValueChangedEvent);
				btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(a.ValidationEvent);

				cbAfterEnter.EditValue = a.AfterEnterAction.DesignValue;
			}
			bool bRemoveableElement = false;

			cbAfterEnter.Enabled = !bRemoveableElement;
		}

		private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if (a != null)
			{
				// Undo is recorded with the old DesignValue before the assignment below; swapping
				// the order would record the new value as the old one. Without a main form the
				// value is still set, but no undo entry or change flag is made.
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(a.AfterEnterAction, a.AfterEnterAction.DesignValue, (ITInput.AfterActions)cbAfterEnter.EditValue);
				a.AfterEnterAction.DesignValue = (ITInput.AfterActions)cbAfterEnter.EditValue;
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		/// <summary>
		/// Opens a script editor for AfterEnterAction in the DRAVEVEX script language; it needs
		/// both a date-time picker element and a main form.
		/// </summary>
		private void fnAfterEnter_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The event-button handlers below follow the same pattern, each opening the editor for its
		/// own event property.
		/// </summary>
		private void btnGetFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnLoseFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnClickEvent_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValueChangedEvent_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValidationEvent_Click(object sender, EventArgs e)
		{
			ITInputDateTimePicker a = _Element as ITInputDateTimePicker;
			if ((a != null) && (GlobalCore.MainForm != null))
			{
				GlobalCore.MainForm.AddScriptEditorForm(a.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns ilFunction, so disposing it releases the image list as well.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires SelectedIndexChanged for the combo, Click for each script button and the control's
		/// Load event to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDateTimePickerAction));
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.cbAfterEnter = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.fnAfterEnter = new PropertyScriptToolTipButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.btnValidationEvent = new PropertyScriptToolTipButton();
			this.btnValueChangedEvent = new PropertyScriptToolTipButton();
			this.btnClickEvent = new PropertyScriptToolTipButton();
			this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
			this.btnGetFocusEvent = new PropertyScriptToolTipButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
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
			this.groupControl1.Controls.Add(this.cbAfterEnter);
			this.groupControl1.Controls.Add(this.fnAfterEnter);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(319, 60);
			this.groupControl1.TabIndex = 16;
			this.groupControl1.Text = "Actions";
			// 
			// cbAfterEnter
			// 
			this.cbAfterEnter.Location = new System.Drawing.Point(122, 27);
			this.cbAfterEnter.Name = "cbAfterEnter";
			this.cbAfterEnter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbAfterEnter.Size = new System.Drawing.Size(164, 20);
			this.cbAfterEnter.TabIndex = 34;
			this.cbAfterEnter.SelectedIndexChanged += new System.EventHandler(this.cbAfterEnter_SelectedIndexChanged);
			// 
			// fnAfterEnter
			// 
			this.fnAfterEnter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnAfterEnter.ImageIndex = 0;
			this.fnAfterEnter.ImageList = this.ilFunction;
			this.fnAfterEnter.Location = new System.Drawing.Point(292, 27);
			this.fnAfterEnter.Name = "fnAfterEnter";
			this.fnAfterEnter.Size = new System.Drawing.Size(22, 20);
			this.fnAfterEnter.TabIndex = 25;
			this.fnAfterEnter.TabStop = false;
			this.fnAfterEnter.Click += new System.EventHandler(this.fnAfterEnter_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 30);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(99, 13);
			this.labelControl2.TabIndex = 23;
			this.labelControl2.Text = "After Enter Pressed:";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.btnValidationEvent);
			this.groupControl3.Controls.Add(this.btnValueChangedEvent);
			this.groupControl3.Controls.Add(this.btnClickEvent);
			this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
			this.groupControl3.Controls.Add(this.btnGetFocusEvent);
			this.groupControl3.Location = new System.Drawing.Point(3, 69);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(319, 174);
			this.groupControl3.TabIndex = 15;
			this.groupControl3.Text = "Events";
			// 
			// btnValidationEvent
			// 
			this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
			this.btnValidationEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnValidationEvent.ImageIndex = 0;
			this.btnValidationEvent.ImageList = this.ilFunction;
			this.btnValidationEvent.Location = new System.Drawing.Point(12, 133);
			this.btnValidationEvent.Name = "btnValidationEvent";
			this.btnValidationEvent.Size = new System.Drawing.Size(131, 30);
			this.btnValidationEvent.TabIndex = 7;
			this.btnValidationEvent.Text = "Validation";
			this.btnValidationEvent.Click += new System.EventHandler(this.btnValidationEvent_Click);
			// 
			// btnValueChangedEvent
			// 
			this.btnValueChangedEvent.Appearance.Options.UseTextOptions = true;
			this.btnValueChangedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnValueChangedEvent.ImageIndex = 0;
			this.btnValueChangedEvent.ImageList = this.ilFunction;
			this.btnValueChangedEvent.Location = new System.Drawing.Point(12, 97);
			this.btnValueChangedEvent.Name = "btnValueChangedEvent";
			this.btnValueChangedEvent.Size = new System.Drawing.Size(131, 30);
			this.btnValueChangedEvent.TabIndex = 6;
			this.btnValueChangedEvent.Text = "Value Changed";
			this.btnValueChangedEvent.Click += new System.EventHandler(this.btnValueChangedEvent_Click);
			// 
			// btnClickEvent
			// 
			this.btnClickEvent.Appearance.Options.UseTextOptions = true;
			this.btnClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnClickEvent.ImageIndex = 0;
			this.btnClickEvent.ImageList = this.ilFunction;
			this.btnClickEvent.Location = new System.Drawing.Point(12, 61);
			this.btnClickEvent.Name = "btnClickEvent";
			this.btnClickEvent.Size = new System.Drawing.Size(131, 30);
			this.btnClickEvent.TabIndex = 3;
			this.btnClickEvent.Text = "On Click";
			this.btnClickEvent.Click += new System.EventHandler(this.btnClickEvent_Click);
			// 
			// btnLoseFocusEvent
			// 
			this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
			this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnLoseFocusEvent.ImageIndex = 0;
			this.btnLoseFocusEvent.ImageList = this.ilFunction;
			this.btnLoseFocusEvent.Location = new System.Drawing.Point(183, 25);
			this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
			this.btnLoseFocusEvent.Size = new System.Drawing.Size(131, 30);
			this.btnLoseFocusEvent.TabIndex = 2;
			this.btnLoseFocusEvent.Text = "On Lose Focus";
			this.btnLoseFocusEvent.Click += new System.EventHandler(this.btnLoseFocusEvent_Click);
			// 
			// btnGetFocusEvent
			// 
			this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
			this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnGetFocusEvent.ImageIndex = 0;
			this.btnGetFocusEvent.ImageList = this.ilFunction;
			this.btnGetFocusEvent.Location = new System.Drawing.Point(12, 25);
			this.btnGetFocusEvent.Name = "btnGetFocusEvent";
			this.btnGetFocusEvent.Size = new System.Drawing.Size(131, 30);
			this.btnGetFocusEvent.TabIndex = 1;
			this.btnGetFocusEvent.Text = "On Get Focus";
			this.btnGetFocusEvent.Click += new System.EventHandler(this.btnGetFocusEvent_Click);
			// 
			// ucInputDateTimePickerAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.groupControl3);
			this.Name = "ucInputDateTimePickerAction";
			this.Size = new System.Drawing.Size(328, 249);
			this.Load += new System.EventHandler(this.ucInputDateTimePickerAction_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
