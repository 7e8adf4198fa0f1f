/*
 * A designer panel that shows and edits the action and event scripts of an input gridview element.
 * Initialize stores the element, shares one tooltip controller across all eight script buttons and
 * hands each button its script property. On Load the two combo boxes are filled from the
 * AfterActions enum, and UpdateStatus then copies the element's state into button images and combo
 * values. After that, a combo change records an undo step on the main form, writes the new design
 * value to the element and sets the change flag. A button click opens a script editor for the
 * matching property.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using EvneNex;
using EvneNex.Elements;
using System.ComponentModel;

namespace ValsaRio.ucPromptLayout.InputGridview
{
	public class ucInputGridviewAction : XtraUserControl
	{
		/// <summary>
		/// Every handler casts this to ITInputGridview and does nothing when it is null or of
		/// another type.
		/// </summary>
		private ITElement _Element = null;

		protected frmPromptLayout _ParentForm = null;
		/// <summary>
		/// True only while Load fills the combos, so that the SelectedIndexChanged handlers skip
		/// that programmatic filling instead of recording it as a user edit.
		/// </summary>
		private bool _bFormLoading = false;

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

		public ucInputGridviewAction()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Load's UpdateStatus reads _Element, so if this runs after Load, the images and combo
		/// values stay as Load left them until UpdateStatus is called again. A non-gridview element
		/// still gets its tooltip controllers set but no properties.
		/// </summary>
		public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
			fnAfterEnter.ToolTipController = TTC;
			fnAfterScan.ToolTipController = TTC;

			btnClickEvent.ToolTipController = TTC;
			btnDoubleClickEvent.ToolTipController = TTC;
			btnGetFocusEvent.ToolTipController = TTC;
			btnLoseFocusEvent.ToolTipController = TTC;
			btnValidationEvent.ToolTipController = TTC;
			btnValueChangedEvent.ToolTipController = TTC;

			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null)
			{
				fnAfterEnter.SetProperty(itInputGridview.AfterEnterAction);
				fnAfterScan.SetProperty(itInputGridview.AfterScanAction);
				btnClickEvent.SetProperty(itInputGridview.ClickedEvent);
				btnDoubleClickEvent.SetProperty(itInputGridview.DoubleClickedEvent);
				btnGetFocusEvent.SetProperty(itInputGridview.GetFocusEvent);
				btnLoseFocusEvent.SetProperty(itInputGridview.LoseFocusEvent);
				btnValidationEvent.SetProperty(itInputGridview.ValidationEvent);
				btnValueChangedEvent.SetProperty(itInputGridview.ValueChangedEvent);
			}
		}

		/// <summary>
		/// Items are added before UpdateStatus so that the EditValue it assigns can match an
		/// existing item.
		/// </summary>
		private void ucInputGridviewAction_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			// AddEnum creates items whose values are the enum members, which is why the handlers
			// can cast EditValue straight to ITInput.AfterActions.
			cbAfterScan.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
			cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
			UpdateStatus();
			_bFormLoading = false;
		}

		/// <summary>
		/// Public, so the owner can refresh the panel after the element changes elsewhere. Each
		/// image index comes from GlobalCore.GetFunctionButtonImageIndex and selects from
		/// ilFunction, which holds two images (0 and 1).
		/// </summary>
		public void UpdateStatus()
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null)
			{
				fnAfterScan.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.AfterScanAction);
				fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.AfterEnterAction);
				btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.GetFocusEvent);
				btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.LoseFocusEvent);
				btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.ClickedEvent);
				btnDoubleClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.DoubleClickedEvent);
				btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.ValueChangedEvent);
				btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputGridview.ValidationEvent);

				// Assigning EditValue can raise SelectedIndexChanged. The _bFormLoading guard only
				// covers this when UpdateStatus is called from Load.
				cbAfterScan.EditValue = itInputGridview.AfterScanAction.DesignValue;
				cbAfterEnter.EditValue = itInputGridview.AfterEnterAction.DesignValue;
			}
			bool bLocked = false;
			cbAfterScan.Enabled = !bLocked;
			cbAfterEnter.Enabled = !bLocked;
		}

		/// <summary>
		/// The undo step is recorded with the old DesignValue before the assignment, because after
		/// the assignment the old value is lost. Without a main form, both main-form calls are
		/// skipped but the element is still updated.
		/// </summary>
		private void cbAfterScan_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading)
			{
				ITInputGridview itInputGridview = _Element as ITInputGridview;
				if (itInputGridview != null)
				{
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.RecordUndoProperty(itInputGridview.AfterScanAction, itInputGridview.AfterScanAction.DesignValue, (ITInput.AfterActions)cbAfterScan.EditValue);
					}
					itInputGridview.AfterScanAction.DesignValue = (ITInput.AfterActions)cbAfterScan.EditValue;
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		/// <summary>
		/// Opens the after-scan script in an editor with the DRAVEVEX script language. Nothing
		/// happens when there is no main form.
		/// </summary>
		private void fnAfterScan_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.AfterScanAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Same flow as cbAfterScan_SelectedIndexChanged, applied to AfterEnterAction: record the
		/// undo step, then assign, then flag the change.
		/// </summary>
		private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading)
			{
				ITInputGridview itInputGridview = _Element as ITInputGridview;
				if (itInputGridview != null)
				{
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.RecordUndoProperty(itInputGridview.AfterEnterAction, itInputGridview.AfterEnterAction.DesignValue, (ITInput.AfterActions)cbAfterEnter.EditValue);
					}
					itInputGridview.AfterEnterAction.DesignValue = (ITInput.AfterActions)cbAfterEnter.EditValue;
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		/// <summary>
		/// Opens the after-enter script in the same editor path as fnAfterScan_Click.
		/// </summary>
		private void fnAfterEnter_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// This and the next five handlers differ only in which event property they pass to
		/// AddScriptEditorForm. Each needs both the gridview element and a main form.
		/// </summary>
		private void btnGetFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnLoseFocusEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnClickEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnDoubleClickEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.DoubleClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValueChangedEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnValidationEvent_Click(object sender, EventArgs e)
		{
			ITInputGridview itInputGridview = _Element as ITInputGridview;
			if (itInputGridview != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itInputGridview.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The components container owns ilFunction, so disposing it releases the image list shared
		/// by all eight buttons.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the Actions group (two combos, each with a script button) and the Events group
		/// (six buttons). Every button starts at image 0 of ilFunction until UpdateStatus sets the
		/// real index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewAction));
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.cbAfterEnter = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cbAfterScan = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.fnAfterEnter = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.fnAfterScan = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.btnValidationEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.btnValueChangedEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.btnDoubleClickEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.btnClickEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.btnLoseFocusEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.btnGetFocusEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterScan.Properties)).BeginInit();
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
			this.groupControl1.Controls.Add(this.cbAfterScan);
			this.groupControl1.Controls.Add(this.fnAfterEnter);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.fnAfterScan);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(319, 99);
			this.groupControl1.TabIndex = 12;
			this.groupControl1.Text = "Actions";
			// 
			// cbAfterEnter
			// 
			this.cbAfterEnter.Location = new System.Drawing.Point(122, 62);
			this.cbAfterEnter.Name = "cbAfterEnter";
			this.cbAfterEnter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbAfterEnter.Size = new System.Drawing.Size(164, 20);
			this.cbAfterEnter.TabIndex = 34;
			this.cbAfterEnter.SelectedIndexChanged += new System.EventHandler(this.cbAfterEnter_SelectedIndexChanged);
			// 
			// cbAfterScan
			// 
			this.cbAfterScan.Location = new System.Drawing.Point(122, 36);
			this.cbAfterScan.Name = "cbAfterScan";
			this.cbAfterScan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbAfterScan.Size = new System.Drawing.Size(164, 20);
			this.cbAfterScan.TabIndex = 33;
			this.cbAfterScan.SelectedIndexChanged += new System.EventHandler(this.cbAfterScan_SelectedIndexChanged);
			// 
			// fnAfterEnter
			// 
			this.fnAfterEnter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnAfterEnter.ImageIndex = 0;
			this.fnAfterEnter.ImageList = this.ilFunction;
			this.fnAfterEnter.Location = new System.Drawing.Point(292, 62);
			this.fnAfterEnter.Name = "fnAfterEnter";
			this.fnAfterEnter.Size = new System.Drawing.Size(22, 20);
			this.fnAfterEnter.TabIndex = 25;
			this.fnAfterEnter.TabStop = false;
			this.fnAfterEnter.Click += new System.EventHandler(this.fnAfterEnter_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 65);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(99, 13);
			this.labelControl2.TabIndex = 23;
			this.labelControl2.Text = "After Enter Pressed:";
			// 
			// fnAfterScan
			// 
			this.fnAfterScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnAfterScan.ImageIndex = 0;
			this.fnAfterScan.ImageList = this.ilFunction;
			this.fnAfterScan.Location = new System.Drawing.Point(292, 36);
			this.fnAfterScan.Name = "fnAfterScan";
			this.fnAfterScan.Size = new System.Drawing.Size(22, 20);
			this.fnAfterScan.TabIndex = 22;
			this.fnAfterScan.TabStop = false;
			this.fnAfterScan.Click += new System.EventHandler(this.fnAfterScan_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 39);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(74, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "After scanning:";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.btnValidationEvent);
			this.groupControl3.Controls.Add(this.btnValueChangedEvent);
			this.groupControl3.Controls.Add(this.btnDoubleClickEvent);
			this.groupControl3.Controls.Add(this.btnClickEvent);
			this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
			this.groupControl3.Controls.Add(this.btnGetFocusEvent);
			this.groupControl3.Location = new System.Drawing.Point(3, 108);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(319, 137);
			this.groupControl3.TabIndex = 11;
			this.groupControl3.Text = "Events";
			// 
			// btnValidationEvent
			// 
			this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
			this.btnValidationEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnValidationEvent.ImageIndex = 0;
			this.btnValidationEvent.ImageList = this.ilFunction;
			this.btnValidationEvent.Location = new System.Drawing.Point(12, 97);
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
			this.btnValueChangedEvent.Location = new System.Drawing.Point(183, 97);
			this.btnValueChangedEvent.Name = "btnValueChangedEvent";
			this.btnValueChangedEvent.Size = new System.Drawing.Size(131, 30);
			this.btnValueChangedEvent.TabIndex = 6;
			this.btnValueChangedEvent.Text = "Value Changed";
			this.btnValueChangedEvent.Click += new System.EventHandler(this.btnValueChangedEvent_Click);
			// 
			// btnDoubleClickEvent
			// 
			this.btnDoubleClickEvent.Appearance.Options.UseTextOptions = true;
			this.btnDoubleClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnDoubleClickEvent.ImageIndex = 0;
			this.btnDoubleClickEvent.ImageList = this.ilFunction;
			this.btnDoubleClickEvent.Location = new System.Drawing.Point(183, 61);
			this.btnDoubleClickEvent.Name = "btnDoubleClickEvent";
			this.btnDoubleClickEvent.Size = new System.Drawing.Size(131, 30);
			this.btnDoubleClickEvent.TabIndex = 4;
			this.btnDoubleClickEvent.Text = "On Double Click";
			this.btnDoubleClickEvent.Click += new System.EventHandler(this.btnDoubleClickEvent_Click);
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
			// ucInputGridviewAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.groupControl3);
			this.Name = "ucInputGridviewAction";
			this.Size = new System.Drawing.Size(329, 252);
			this.Load += new System.EventHandler(this.ucInputGridviewAction_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAfterScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
