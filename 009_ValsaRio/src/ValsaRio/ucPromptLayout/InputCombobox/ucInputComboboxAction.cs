/*
 * A property panel for an input combobox element: it edits the element's after-scan and
 * after-enter actions and opens scripts for six events. Initialize stores the element and gives
 * each script button its property and the shared tooltip controller. Load fills both combos with
 * the AfterActions values and calls UpdateStatus while _bFormLoading is set, so the combos'
 * SelectedIndexChanged handlers do not write back. A combo change records an undo entry with the
 * old and new DesignValue, assigns the value, then sets the main form's change flag. Every handler
 * casts the element to ITInputCombobox and does nothing if that cast fails.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EvneNex.Elements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
	public class ucInputComboboxAction : XtraUserControl
	{
		/// <summary>
		/// Set only by Initialize. If it is null or not an ITInputCombobox, UpdateStatus and every
		/// handler skip their element work.
		/// </summary>
		private ITElement _Element;

		protected frmPromptLayout _ParentForm;

		/// <summary>
		/// True only inside the Load handler. It makes both SelectedIndexChanged handlers return,
		/// so filling items and setting EditValue there records no undo and sets no change flag.
		/// </summary>
		private bool _bFormLoading;

		private IContainer components;

		private ImageList ilFunction;

		private GroupControl groupControl1;

		private ImageComboBoxEdit cbAfterEnter;

		private ImageComboBoxEdit cbAfterScan;

		private PropertyScriptToolTipButton fnAfterEnter;

		private LabelControl labelControl2;

		private PropertyScriptToolTipButton fnAfterScan;

		private LabelControl labelControl1;

		private GroupControl groupControl3;

		private PropertyScriptToolTipButton btnValidationEvent;

		private PropertyScriptToolTipButton btnValueChangedEvent;

		private PropertyScriptToolTipButton btnDoubleClickEvent;

		private PropertyScriptToolTipButton btnClickEvent;

		private PropertyScriptToolTipButton btnLoseFocusEvent;

		private PropertyScriptToolTipButton btnGetFocusEvent;

		public ucInputComboboxAction()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Call this before the control loads so that Load's UpdateStatus can read the element. The
		/// tooltip controller goes to all eight buttons even when the element is not an
		/// ITInputCombobox; SetProperty runs only when it is.
		/// </summary>
		public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			this._Element = Element;
			this._ParentForm = ParentForm;
			this.fnAfterEnter.ToolTipController = TTC;
			this.fnAfterScan.ToolTipController = TTC;
			this.btnClickEvent.ToolTipController = TTC;
			this.btnDoubleClickEvent.ToolTipController = TTC;
			this.btnGetFocusEvent.ToolTipController = TTC;
			this.btnLoseFocusEvent.ToolTipController = TTC;
			this.btnValidationEvent.ToolTipController = TTC;
			this.btnValueChangedEvent.ToolTipController = TTC;
			ITInputCombobox iTInputCombobox = Element as ITInputCombobox;
			if (iTInputCombobox != null)
			{
				this.fnAfterEnter.SetProperty(iTInputCombobox.AfterEnterAction);
				this.fnAfterScan.SetProperty(iTInputCombobox.AfterScanAction);
				this.btnClickEvent.SetProperty(iTInputCombobox.ClickedEvent);
				this.btnDoubleClickEvent.SetProperty(iTInputCombobox.DoubleClickedEvent);
				this.btnGetFocusEvent.SetProperty(iTInputCombobox.GetFocusEvent);
				this.btnLoseFocusEvent.SetProperty(iTInputCombobox.LoseFocusEvent);
				this.btnValidationEvent.SetProperty(iTInputCombobox.ValidationEvent);
				this.btnValueChangedEvent.SetProperty(iTInputCombobox.ValueChangedEvent);
			}
		}

		private void ucInputComboboxAction_Load(object sender, EventArgs e)
		{
			this._bFormLoading = true;
			// Both combos list the same AfterActions enum, so their EditValue can be cast straight
			// back to that type in the change handlers.
			this.cbAfterScan.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
			this.cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
			this.UpdateStatus();
			this._bFormLoading = false;
		}

		/// <summary>
		/// Sets each button's ImageIndex from GlobalCore.GetFunctionButtonImageIndex for its script
		/// property; ilFunction holds two images, keyed FunctionButton and FunctionChecked. It then
		/// shows the two DesignValues in the combos. When called outside Load, _bFormLoading is
		/// false, so an EditValue change here does reach the SelectedIndexChanged handlers.
		/// </summary>
		public void UpdateStatus()
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null)
			{
				this.fnAfterScan.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.AfterScanAction);
				this.fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.AfterEnterAction);
				this.btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.GetFocusEvent);
				this.btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.LoseFocusEvent);
				this.btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.ClickedEvent);
				this.btnDoubleClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.DoubleClickedEvent);
				this.btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.ValueChangedEvent);
				this.btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCombobox.ValidationEvent);
				this.cbAfterScan.EditValue = iTInputCombobox.AfterScanAction.DesignValue;
				this.cbAfterEnter.EditValue = iTInputCombobox.AfterEnterAction.DesignValue;
			}
			// enabled is always false here, so both combos end up enabled.
			bool enabled = false;
			this.cbAfterScan.Enabled = !enabled;
			this.cbAfterEnter.Enabled = !enabled;
		}

		/// <summary>
		/// RecordUndoProperty runs before the assignment because it must receive the current
		/// DesignValue as the old value. If MainForm is null, the new value is still stored, but
		/// with no undo entry and no change flag.
		/// </summary>
		private void cbAfterScan_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._bFormLoading)
			{
				return;
			}
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null)
			{
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.RecordUndoProperty(iTInputCombobox.AfterScanAction, iTInputCombobox.AfterScanAction.DesignValue, (ITInput.AfterActions)this.cbAfterScan.EditValue);
				}
				iTInputCombobox.AfterScanAction.DesignValue = (ITInput.AfterActions)this.cbAfterScan.EditValue;
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the script editor for AfterScanAction in the DRAVEVEX script language. This needs
		/// both an ITInputCombobox element and a MainForm; otherwise the click does nothing.
		/// </summary>
		private void fnAfterScan_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.AfterScanAction, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Works like the after-scan handler, but on AfterEnterAction: undo first, then assign,
		/// then set the change flag.
		/// </summary>
		private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._bFormLoading)
			{
				return;
			}
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null)
			{
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.RecordUndoProperty(iTInputCombobox.AfterEnterAction, iTInputCombobox.AfterEnterAction.DesignValue, (ITInput.AfterActions)this.cbAfterEnter.EditValue);
				}
				iTInputCombobox.AfterEnterAction.DesignValue = (ITInput.AfterActions)this.cbAfterEnter.EditValue;
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		private void fnAfterEnter_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.AfterEnterAction, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The six event buttons each open the editor for their own property, with the same element
		/// and MainForm checks as fnAfterScan_Click.
		/// </summary>
		private void btnGetFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.GetFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnLoseFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.LoseFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnClickEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.ClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnDoubleClickEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.DoubleClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValueChangedEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.ValueChangedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValidationEvent_Click(object sender, EventArgs e)
		{
			ITInputCombobox iTInputCombobox = this._Element as ITInputCombobox;
			if (iTInputCombobox != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(iTInputCombobox.ValidationEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The components container owns ilFunction, so disposing it releases the image list before
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two groups: Actions holds the combos and function buttons, and Events holds six
		/// buttons. It wires SelectedIndexChanged, Click and Load. Every function button starts at
		/// image index 0 until UpdateStatus sets it. BeginInit/EndInit and Suspend/ResumeLayout
		/// wrap the setup so layout runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInputComboboxAction));
			this.ilFunction = new ImageList(this.components);
			this.groupControl1 = new GroupControl();
			this.cbAfterEnter = new ImageComboBoxEdit();
			this.cbAfterScan = new ImageComboBoxEdit();
			this.fnAfterEnter = new PropertyScriptToolTipButton();
			this.labelControl2 = new LabelControl();
			this.fnAfterScan = new PropertyScriptToolTipButton();
			this.labelControl1 = new LabelControl();
			this.groupControl3 = new GroupControl();
			this.btnValidationEvent = new PropertyScriptToolTipButton();
			this.btnValueChangedEvent = new PropertyScriptToolTipButton();
			this.btnDoubleClickEvent = new PropertyScriptToolTipButton();
			this.btnClickEvent = new PropertyScriptToolTipButton();
			this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
			this.btnGetFocusEvent = new PropertyScriptToolTipButton();
			((ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((ISupportInitialize)this.cbAfterEnter.Properties).BeginInit();
			((ISupportInitialize)this.cbAfterScan.Properties).BeginInit();
			((ISupportInitialize)this.groupControl3).BeginInit();
			this.groupControl3.SuspendLayout();
			base.SuspendLayout();
			this.ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
			this.ilFunction.TransparentColor = Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			this.groupControl1.Controls.Add(this.cbAfterEnter);
			this.groupControl1.Controls.Add(this.cbAfterScan);
			this.groupControl1.Controls.Add(this.fnAfterEnter);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.fnAfterScan);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(319, 99);
			this.groupControl1.TabIndex = 16;
			this.groupControl1.Text = "Actions";
			this.cbAfterEnter.Location = new System.Drawing.Point(122, 62);
			this.cbAfterEnter.Name = "cbAfterEnter";
			this.cbAfterEnter.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cbAfterEnter.Size = new System.Drawing.Size(164, 20);
			this.cbAfterEnter.TabIndex = 34;
			this.cbAfterEnter.SelectedIndexChanged += new EventHandler(this.cbAfterEnter_SelectedIndexChanged);
			this.cbAfterScan.Location = new System.Drawing.Point(122, 36);
			this.cbAfterScan.Name = "cbAfterScan";
			this.cbAfterScan.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cbAfterScan.Size = new System.Drawing.Size(164, 20);
			this.cbAfterScan.TabIndex = 33;
			this.cbAfterScan.SelectedIndexChanged += new EventHandler(this.cbAfterScan_SelectedIndexChanged);
			this.fnAfterEnter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnAfterEnter.ImageIndex = 0;
			this.fnAfterEnter.ImageList = this.ilFunction;
			this.fnAfterEnter.Location = new System.Drawing.Point(292, 62);
			this.fnAfterEnter.Name = "fnAfterEnter";
			this.fnAfterEnter.Size = new System.Drawing.Size(22, 20);
			this.fnAfterEnter.TabIndex = 25;
			this.fnAfterEnter.TabStop = false;
			this.fnAfterEnter.Click += new EventHandler(this.fnAfterEnter_Click);
			this.labelControl2.Location = new System.Drawing.Point(12, 65);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(99, 13);
			this.labelControl2.TabIndex = 23;
			this.labelControl2.Text = "After Enter Pressed:";
			this.fnAfterScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnAfterScan.ImageIndex = 0;
			this.fnAfterScan.ImageList = this.ilFunction;
			this.fnAfterScan.Location = new System.Drawing.Point(292, 36);
			this.fnAfterScan.Name = "fnAfterScan";
			this.fnAfterScan.Size = new System.Drawing.Size(22, 20);
			this.fnAfterScan.TabIndex = 22;
			this.fnAfterScan.TabStop = false;
			this.fnAfterScan.Click += new EventHandler(this.fnAfterScan_Click);
			this.labelControl1.Location = new System.Drawing.Point(12, 39);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(74, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "After scanning:";
			this.groupControl3.Controls.Add(this.btnValidationEvent);
			this.groupControl3.Controls.Add(this.btnValueChangedEvent);
			this.groupControl3.Controls.Add(this.btnDoubleClickEvent);
			this.groupControl3.Controls.Add(this.btnClickEvent);
			this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
			this.groupControl3.Controls.Add(this.btnGetFocusEvent);
			this.groupControl3.Location = new System.Drawing.Point(3, 108);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(319, 137);
			this.groupControl3.TabIndex = 15;
			this.groupControl3.Text = "Events";
			this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
			this.btnValidationEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnValidationEvent.ImageIndex = 0;
			this.btnValidationEvent.ImageList = this.ilFunction;
			this.btnValidationEvent.Location = new System.Drawing.Point(12, 97);
			this.btnValidationEvent.Name = "btnValidationEvent";
			this.btnValidationEvent.Size = new System.Drawing.Size(131, 30);
			this.btnValidationEvent.TabIndex = 7;
			this.btnValidationEvent.Text = "Validation";
			this.btnValidationEvent.Click += new EventHandler(this.btnValidationEvent_Click);
			this.btnValueChangedEvent.Appearance.Options.UseTextOptions = true;
			this.btnValueChangedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnValueChangedEvent.ImageIndex = 0;
			this.btnValueChangedEvent.ImageList = this.ilFunction;
			this.btnValueChangedEvent.Location = new System.Drawing.Point(183, 97);
			this.btnValueChangedEvent.Name = "btnValueChangedEvent";
			this.btnValueChangedEvent.Size = new System.Drawing.Size(131, 30);
			this.btnValueChangedEvent.TabIndex = 6;
			this.btnValueChangedEvent.Text = "Value Changed";
			this.btnValueChangedEvent.Click += new EventHandler(this.btnValueChangedEvent_Click);
			this.btnDoubleClickEvent.Appearance.Options.UseTextOptions = true;
			this.btnDoubleClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnDoubleClickEvent.ImageIndex = 0;
			this.btnDoubleClickEvent.ImageList = this.ilFunction;
			this.btnDoubleClickEvent.Location = new System.Drawing.Point(183, 61);
			this.btnDoubleClickEvent.Name = "btnDoubleClickEvent";
			this.btnDoubleClickEvent.Size = new System.Drawing.Size(131, 30);
			this.btnDoubleClickEvent.TabIndex = 4;
			this.btnDoubleClickEvent.Text = "On Double Click";
			this.btnDoubleClickEvent.Click += new EventHandler(this.btnDoubleClickEvent_Click);
			this.btnClickEvent.Appearance.Options.UseTextOptions = true;
			this.btnClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnClickEvent.ImageIndex = 0;
			this.btnClickEvent.ImageList = this.ilFunction;
			this.btnClickEvent.Location = new System.Drawing.Point(12, 61);
			this.btnClickEvent.Name = "btnClickEvent";
			this.btnClickEvent.Size = new System.Drawing.Size(131, 30);
			this.btnClickEvent.TabIndex = 3;
			this.btnClickEvent.Text = "On Click";
			this.btnClickEvent.Click += new EventHandler(this.btnClickEvent_Click);
			this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
			this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnLoseFocusEvent.ImageIndex = 0;
			this.btnLoseFocusEvent.ImageList = this.ilFunction;
			this.btnLoseFocusEvent.Location = new System.Drawing.Point(183, 25);
			this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
			this.btnLoseFocusEvent.Size = new System.Drawing.Size(131, 30);
			this.btnLoseFocusEvent.TabIndex = 2;
			this.btnLoseFocusEvent.Text = "On Lose Focus";
			this.btnLoseFocusEvent.Click += new EventHandler(this.btnLoseFocusEvent_Click);
			this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
			this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnGetFocusEvent.ImageIndex = 0;
			this.btnGetFocusEvent.ImageList = this.ilFunction;
			this.btnGetFocusEvent.Location = new System.Drawing.Point(12, 25);
			this.btnGetFocusEvent.Name = "btnGetFocusEvent";
			this.btnGetFocusEvent.Size = new System.Drawing.Size(131, 30);
			this.btnGetFocusEvent.TabIndex = 1;
			this.btnGetFocusEvent.Text = "On Get Focus";
			this.btnGetFocusEvent.Click += new EventHandler(this.btnGetFocusEvent_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupControl1);
			base.Controls.Add(this.groupControl3);
			base.Name = "ucInputComboboxAction";
			base.Size = new System.Drawing.Size(326, 249);
			base.Load += new EventHandler(this.ucInputComboboxAction_Load);
			((ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((ISupportInitialize)this.cbAfterEnter.Properties).EndInit();
			((ISupportInitialize)this.cbAfterScan.Properties).EndInit();
			((ISupportInitialize)this.groupControl3).EndInit();
			this.groupControl3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
