/*
 * A property panel that edits the after-enter action and the four event properties of a digital
 * ink input element. Initialize must run first: it stores the element and parent form and binds
 * each script button to its property. The Load handler then fills the combo from the AfterActions
 * enum and calls UpdateStatus to show the element's current values. Changing the combo records an
 * undo step, writes the design value and flags the main form as changed, while each button opens a
 * script editor for its property.
 */
namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    using EvneNex;
    using EvneNex.Elements;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucInputDigitalInkAction : XtraUserControl
    {
        /// <summary>
        /// Kept as the base element type; every method casts it to ITInputDigitalInk and does
        /// nothing when the cast fails, so another element type leaves the panel inert.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True only while Load fills the control, so the EditValue set in UpdateStatus does not
        /// reach the combo handler as a user edit and record an undo step.
        /// </summary>
        private bool _bFormLoading;
        private IContainer components;
        private ImageList ilFunction;
        private GroupControl groupControl1;
        private ImageComboBoxEdit cbAfterEnter;
        private PropertyScriptToolTipButton fnAfterEnter;
        private LabelControl labelControl2;
        private GroupControl groupControl3;
        private PropertyScriptToolTipButton btnValidationEvent;
        private PropertyScriptToolTipButton btnClickEvent;
        private PropertyScriptToolTipButton btnLoseFocusEvent;
        private PropertyScriptToolTipButton btnGetFocusEvent;

        public ucInputDigitalInkAction()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// All five buttons share the one tooltip controller; property binding happens only when
        /// the element is an ITInputDigitalInk.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            this._Element = Element;
            this._ParentForm = ParentForm;
            this.fnAfterEnter.ToolTipController = TTC;
            this.btnClickEvent.ToolTipController = TTC;
            this.btnGetFocusEvent.ToolTipController = TTC;
            this.btnLoseFocusEvent.ToolTipController = TTC;
            this.btnValidationEvent.ToolTipController = TTC;
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if (element != null)
            {
                this.fnAfterEnter.SetProperty(element.AfterEnterAction);
                this.btnClickEvent.SetProperty(element.ClickedEvent);
                this.btnGetFocusEvent.SetProperty(element.GetFocusEvent);
                this.btnLoseFocusEvent.SetProperty(element.LoseFocusEvent);
                this.btnValidationEvent.SetProperty(element.ValidationEvent);
            }
        }

        private void ucInputDigitalInkAction_Load(object sender, EventArgs e)
        {
            this._bFormLoading = true;
            // The enum items must exist before UpdateStatus sets EditValue, or the combo would
            // have no entry matching the design value.
            this.cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
            this.UpdateStatus();
            this._bFormLoading = false;
        }

        /// <summary>
        /// Public so the panel can be refreshed after outside changes; each button's icon index
        /// comes from GlobalCore for its bound property, choosing between the two images in
        /// ilFunction.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if (element != null)
            {
                this.fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.AfterEnterAction);
                this.btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.GetFocusEvent);
                this.btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.LoseFocusEvent);
                this.btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ClickedEvent);
                this.btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ValidationEvent);
                this.cbAfterEnter.EditValue = element.AfterEnterAction.DesignValue;
            }
            bool bReadOnly = false;
            this.cbAfterEnter.Enabled = !bReadOnly;
        }

        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._bFormLoading)
            {
                ITInputDigitalInk element = this._Element as ITInputDigitalInk;
                if (element != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        // Recorded before the assignment below so the undo entry captures the old
                        // DesignValue; the cast expects EditValue to hold an AfterActions value
                        // from the enum items.
                        GlobalCore.MainForm.RecordUndoProperty(element.AfterEnterAction, element.AfterEnterAction.DesignValue, (ITInput.AfterActions) this.cbAfterEnter.EditValue);
                    }
                    element.AfterEnterAction.DesignValue = (ITInput.AfterActions) this.cbAfterEnter.EditValue;
                    if (GlobalCore.MainForm != null)
                    {
                        // Marks the open document as modified; skipped, like the undo step, when
                        // there is no main form, though the value is still written.
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if ((element != null) && (GlobalCore.MainForm != null))
            {
                // Opens an editor for the after-enter script in the fixed script language; the
                // click is ignored when no main form exists.
                GlobalCore.MainForm.AddScriptEditorForm(element.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if ((element != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(element.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if ((element != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(element.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if ((element != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(element.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk element = this._Element as ITInputDigitalInk;
            if ((element != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(element.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Disposing the container also releases the image list created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an "Actions" group with the label, combo and script button, and an "Events" group
        /// with four event buttons; the image list is loaded from resources and its two images are
        /// keyed so index 0 and 1 match the icons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInputDigitalInkAction));
            this.ilFunction = new ImageList(this.components);
            this.groupControl1 = new GroupControl();
            this.cbAfterEnter = new ImageComboBoxEdit();
            this.fnAfterEnter = new PropertyScriptToolTipButton();
            this.labelControl2 = new LabelControl();
            this.groupControl3 = new GroupControl();
            this.btnValidationEvent = new PropertyScriptToolTipButton();
            this.btnClickEvent = new PropertyScriptToolTipButton();
            this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
            this.btnGetFocusEvent = new PropertyScriptToolTipButton();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.cbAfterEnter.Properties.BeginInit();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            base.SuspendLayout();
            this.ilFunction.ImageStream = (ImageListStreamer) resources.GetObject("ilFunction.ImageStream");
            this.ilFunction.TransparentColor = Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            this.groupControl1.Controls.Add(this.cbAfterEnter);
            this.groupControl1.Controls.Add(this.fnAfterEnter);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x13f, 0x41);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "Actions";
            this.cbAfterEnter.Location = new Point(0x7a, 30);
            this.cbAfterEnter.Name = "cbAfterEnter";
            this.cbAfterEnter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbAfterEnter.Size = new Size(0xa4, 20);
            this.cbAfterEnter.TabIndex = 0x22;
            this.cbAfterEnter.SelectedIndexChanged += new EventHandler(this.cbAfterEnter_SelectedIndexChanged);
            this.fnAfterEnter.ButtonStyle = BorderStyles.UltraFlat;
            this.fnAfterEnter.ImageIndex = 0;
            this.fnAfterEnter.ImageList = this.ilFunction;
            this.fnAfterEnter.Location = new Point(0x124, 30);
            this.fnAfterEnter.Name = "fnAfterEnter";
            this.fnAfterEnter.Size = new Size(0x16, 20);
            this.fnAfterEnter.TabIndex = 0x19;
            this.fnAfterEnter.TabStop = false;
            this.fnAfterEnter.Click += new EventHandler(this.fnAfterEnter_Click);
            this.labelControl2.Location = new Point(12, 0x21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x63, 13);
            this.labelControl2.TabIndex = 0x17;
            this.labelControl2.Text = "After Enter Pressed:";
            this.groupControl3.Controls.Add(this.btnValidationEvent);
            this.groupControl3.Controls.Add(this.btnClickEvent);
            this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
            this.groupControl3.Controls.Add(this.btnGetFocusEvent);
            this.groupControl3.Location = new Point(3, 0x4a);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(0x13f, 0x65);
            this.groupControl3.TabIndex = 11;
            this.groupControl3.Text = "Events";
            this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
            this.btnValidationEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnValidationEvent.ImageIndex = 0;
            this.btnValidationEvent.ImageList = this.ilFunction;
            this.btnValidationEvent.Location = new Point(0xb7, 0x3d);
            this.btnValidationEvent.Name = "btnValidationEvent";
            this.btnValidationEvent.Size = new Size(0x83, 30);
            this.btnValidationEvent.TabIndex = 7;
            this.btnValidationEvent.Text = "Validation";
            this.btnValidationEvent.Click += new EventHandler(this.btnValidationEvent_Click);
            this.btnClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnClickEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnClickEvent.ImageIndex = 0;
            this.btnClickEvent.ImageList = this.ilFunction;
            this.btnClickEvent.Location = new Point(12, 0x3d);
            this.btnClickEvent.Name = "btnClickEvent";
            this.btnClickEvent.Size = new Size(0x83, 30);
            this.btnClickEvent.TabIndex = 3;
            this.btnClickEvent.Text = "On Click";
            this.btnClickEvent.Click += new EventHandler(this.btnClickEvent_Click);
            this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnLoseFocusEvent.ImageIndex = 0;
            this.btnLoseFocusEvent.ImageList = this.ilFunction;
            this.btnLoseFocusEvent.Location = new Point(0xb7, 0x19);
            this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
            this.btnLoseFocusEvent.Size = new Size(0x83, 30);
            this.btnLoseFocusEvent.TabIndex = 2;
            this.btnLoseFocusEvent.Text = "On Lose Focus";
            this.btnLoseFocusEvent.Click += new EventHandler(this.btnLoseFocusEvent_Click);
            this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnGetFocusEvent.ImageIndex = 0;
            this.btnGetFocusEvent.ImageList = this.ilFunction;
            this.btnGetFocusEvent.Location = new Point(12, 0x19);
            this.btnGetFocusEvent.Name = "btnGetFocusEvent";
            this.btnGetFocusEvent.Size = new Size(0x83, 30);
            this.btnGetFocusEvent.TabIndex = 1;
            this.btnGetFocusEvent.Text = "On Get Focus";
            this.btnGetFocusEvent.Click += new EventHandler(this.btnGetFocusEvent_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.groupControl3);
            base.Name = "ucInputDigitalInkAction";
            base.Size = new Size(0x148, 0xb5);
            base.Load += new EventHandler(this.ucInputDigitalInkAction_Load);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.cbAfterEnter.Properties.EndInit();
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
