/*
 * Edits the action settings of a checkbox input element: one after-enter choice picked from an
 * enum combo, and five event scripts each opened from its own button. Initialize must run before
 * the control loads, because it stores the element that Load and every handler read. Load fills
 * the combo and calls UpdateStatus, which copies the element's state into the combo and the button
 * images. A combo change is written back to the element, with an undo record and a change flag on
 * the main form when one exists. Each button click opens a script editor for its property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

// DRAVEVEXSupport Common Reference Assembly files
using EvneNex;
using Elements = EvneNex.Elements;

// DevExpress Libraries
using DevExpress.XtraEditors;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
    public class ucInputCheckboxAction : XtraUserControl
    {
        #region Private Properties

        /// <summary>
        /// Every method casts this to ITInputCheckbox and skips its work when the cast fails or the
        /// field is still null.
        /// </summary>
        private Elements.ITElement _Element;
        protected frmPromptLayout _ParentForm;

        /// <summary>
        /// Set while Load fills and sets the combo, so cbAfterEnter_SelectedIndexChanged ignores
        /// those programmatic changes and records no undo step.
        /// </summary>
        private bool _bFormLoading;

        #endregion

        #region Constructor

        public ucInputCheckboxAction()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Every button gets the shared tooltip controller, even when the element is not a
        /// checkbox. Only a checkbox binds each button, through SetProperty, to its matching script
        /// property.
        /// </summary>
        public void Initialize(Elements.ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnAfterEnter.ToolTipController = TTC;
            btnClickEvent.ToolTipController = TTC;
            btnGetFocusEvent.ToolTipController = TTC;
            btnLoseFocusEvent.ToolTipController = TTC;
            btnValidationEvent.ToolTipController = TTC;
            btnValueChangedEvent.ToolTipController = TTC;

            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null)
            {
                fnAfterEnter.SetProperty(item.AfterEnterAction);
                btnClickEvent.SetProperty(item.ClickedEvent);
                btnGetFocusEvent.SetProperty(item.GetFocusEvent);
                btnLoseFocusEvent.SetProperty(item.LoseFocusEvent);
                btnValidationEvent.SetProperty(item.ValidationEvent);
                btnValueChangedEvent.SetProperty(item.ValueChangedEvent);
            }
        }

        #endregion

        #region Form Event Functions

        /// <summary>
        /// The flag is raised before AddEnum and UpdateStatus because both can change the combo. It
        /// is cleared only when the element is a checkbox. Otherwise it stays true, and later combo
        /// changes are never written back.
        /// </summary>
        private void ucInputCheckboxAction_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            cbAfterEnter.Properties.Items.AddEnum(typeof(Elements.ITInput.AfterActions));

            if (_Element is Elements.ITInputCheckbox)
            {
                UpdateStatus();
                _bFormLoading = false;
            }
        }

        /// <summary>
        /// Reads the element fresh on each call, so it can be run again after the element changes.
        /// The image index for each button comes from GlobalCore.GetFunctionButtonImageIndex for
        /// its own property. It selects one of the two images in ilFunction.
        /// </summary>
        public void UpdateStatus()
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null)
            {
                fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.AfterEnterAction);
                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.LoseFocusEvent);
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.ClickedEvent);
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.ValueChangedEvent);
                btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(item.ValidationEvent);

                cbAfterEnter.EditValue = item.AfterEnterAction.DesignValue;
            }

            // bTheme is fixed at false here, so the combo always ends up enabled.
            bool bTheme = false;
            cbAfterEnter.Enabled = !bTheme;
        }

        /// <summary>
        /// The undo record is made before the assignment, so it still sees the old DesignValue next
        /// to the new combo value. For example, it records the pair (old, new) and then stores new.
        /// Without a main form the value is still stored, but no undo entry is made and no change
        /// flag is set.
        /// </summary>
        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(item.AfterEnterAction, item.AfterEnterAction.DesignValue, (Elements.ITInput.AfterActions)cbAfterEnter.EditValue);

                item.AfterEnterAction.DesignValue = (Elements.ITInput.AfterActions)cbAfterEnter.EditValue;

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Each button opens a script editor for its own property of the element, always in the
        /// DRAVEVEX script language; nothing opens when there is no main form.
        /// </summary>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            Elements.ITInputCheckbox item = _Element as Elements.ITInputCheckbox;
            if (item != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(item.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion

        #region Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns ilFunction, only on an explicit dispose. The
        /// base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ilFunction keys image 0 as the plain function icon and image 1 as the checked one. Every
        /// button starts at index 0 until UpdateStatus sets it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCheckboxAction));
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
            this.groupControl1.TabIndex = 12;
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
            this.groupControl3.TabIndex = 11;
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
            // ucInputCheckboxAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Name = "ucInputCheckboxAction";
            this.Size = new System.Drawing.Size(330, 250);
            this.Load += new System.EventHandler(this.ucInputCheckboxAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAfterEnter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer fields. fnAfterEnter sits beside cbAfterEnter in the Actions group, and the
        /// other five buttons sit in the Events group.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private GroupControl groupControl1;
        private ImageComboBoxEdit cbAfterEnter;
        private PropertyScriptToolTipButton fnAfterEnter;
        private LabelControl labelControl2;
        private GroupControl groupControl3;
        private PropertyScriptToolTipButton btnValidationEvent;
        private PropertyScriptToolTipButton btnValueChangedEvent;
        private PropertyScriptToolTipButton btnClickEvent;
        private PropertyScriptToolTipButton btnLoseFocusEvent;
        private PropertyScriptToolTipButton btnGetFocusEvent;
        private IContainer components;
    }
}
