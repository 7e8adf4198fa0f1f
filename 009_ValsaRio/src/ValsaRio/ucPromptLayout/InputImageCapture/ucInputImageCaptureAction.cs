/*
 * Lets the user open the scripts for the five events of an image-capture element, with one button
 * per event. Initialize binds the element, the parent form and a shared tooltip controller, and
 * hands each event property to its button. UpdateStatus runs on Load and sets each button's icon
 * through GlobalCore from that event's value. Clicking a button asks the main form to open a
 * script editor for that event. If the element is not an ITInputImageCapture, the buttons keep
 * their default icon and clicks do nothing.
 */
namespace ValsaRio.ucPromptLayout.InputImageCapture {
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using EvneNex;
    using EvneNex.Elements;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class ucInputImageCaptureAction : XtraUserControl {
        /// <summary>
        /// Only two images are loaded: index 0 is FunctionButton_16.png and index 1 is
        /// FunctionChecked_16.png. Every button starts at index 0.
        /// </summary>
        private ImageList ilFunction;
        private IContainer components;
        private GroupControl groupControl3;
        private PropertyScriptToolTipButton btnAfterCaptureEvent;
        private PropertyScriptToolTipButton btnValidationEvent;
        private PropertyScriptToolTipButton btnClickEvent;
        /// <summary>
        /// This can hold any ITElement. Every method casts it to ITInputImageCapture and skips its
        /// work when the cast fails.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        private PropertyScriptToolTipButton btnLoseFocusEvent;
        private PropertyScriptToolTipButton btnGetFocusEvent;

        public ucInputImageCaptureAction() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tooltip controller goes to all five buttons for any element. The event properties
        /// are bound only when the element is an image-capture element.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC) {
            this._Element = Element;
            this._ParentForm = ParentForm;
            this.btnClickEvent.ToolTipController = TTC;
            this.btnGetFocusEvent.ToolTipController = TTC;
            this.btnLoseFocusEvent.ToolTipController = TTC;
            this.btnValidationEvent.ToolTipController = TTC;
            this.btnAfterCaptureEvent.ToolTipController = TTC;
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if (element != null) {
                this.btnClickEvent.SetProperty(element.ClickedEvent);
                this.btnGetFocusEvent.SetProperty(element.GetFocusEvent);
                this.btnLoseFocusEvent.SetProperty(element.LoseFocusEvent);
                this.btnValidationEvent.SetProperty(element.ValidationEvent);
                this.btnAfterCaptureEvent.SetProperty(element.AfterCaptureEvent);
            }
        }

        /// <summary>
        /// Updates the icons once, when the control loads. Callers must call the public
        /// UpdateStatus again after an event script changes.
        /// </summary>
        private void ucInputDigitalInkAction_Load(object sender, EventArgs e) {
            this.UpdateStatus();
        }

        public void UpdateStatus() {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if (element != null) {
                this.btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.GetFocusEvent);
                this.btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.LoseFocusEvent);
                this.btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ClickedEvent);
                this.btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ValidationEvent);
                this.btnAfterCaptureEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.AfterCaptureEvent);
            }
            bool bSimulatorActive = (GlobalCore.MainForm == null) ? false : GlobalCore.MainForm.IsSimulatorActive();
        }

        /// <summary>
        /// The click is ignored unless the element is image capture and GlobalCore.MainForm exists.
        /// The other four handlers follow the same pattern with the same fixed script language.
        /// </summary>
        private void btnGetFocusEvent_Click(object sender, EventArgs e) {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if ((element != null) && (GlobalCore.MainForm != null)) {
                GlobalCore.MainForm.AddScriptEditorForm(element.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e) {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if ((element != null) && (GlobalCore.MainForm != null)) {
                GlobalCore.MainForm.AddScriptEditorForm(element.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnClickEvent_Click(object sender, EventArgs e) {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if ((element != null) && (GlobalCore.MainForm != null)) {
                GlobalCore.MainForm.AddScriptEditorForm(element.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnValidationEvent_Click(object sender, EventArgs e) {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if ((element != null) && (GlobalCore.MainForm != null)) {
                GlobalCore.MainForm.AddScriptEditorForm(element.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnAfterCaptureEvent_Click(object sender, EventArgs e) {
            ITInputImageCapture element = this._Element as ITInputImageCapture;
            if ((element != null) && (GlobalCore.MainForm != null)) {
                GlobalCore.MainForm.AddScriptEditorForm(element.AfterCaptureEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The components container owns ilFunction, because it was created with this.components.
        /// Disposing the container therefore frees the image list.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons form a grid of two columns at x 12 and x 183 (0xb7), each 131 (0x83) pixels
        /// wide. The rows sit at y 25, 61 and 97 (0x19, 0x3d, 0x61), a step of 36 pixels. After
        /// Capture sits alone in the third row.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputImageCaptureAction));
            this.ilFunction = new ImageList(this.components);
            this.groupControl3 = new GroupControl();
            this.btnAfterCaptureEvent = new PropertyScriptToolTipButton();
            this.btnValidationEvent = new PropertyScriptToolTipButton();
            this.btnClickEvent = new PropertyScriptToolTipButton();
            this.btnLoseFocusEvent = new PropertyScriptToolTipButton();
            this.btnGetFocusEvent = new PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)this.groupControl3).BeginInit();
            this.groupControl3.SuspendLayout();
            base.SuspendLayout();
            this.ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
            this.ilFunction.TransparentColor = Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            this.groupControl3.Controls.Add(this.btnAfterCaptureEvent);
            this.groupControl3.Controls.Add(this.btnValidationEvent);
            this.groupControl3.Controls.Add(this.btnClickEvent);
            this.groupControl3.Controls.Add(this.btnLoseFocusEvent);
            this.groupControl3.Controls.Add(this.btnGetFocusEvent);
            this.groupControl3.Location = new Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(0x13f, 0x8b);
            this.groupControl3.TabIndex = 12;
            this.groupControl3.Text = "Events";
            this.btnAfterCaptureEvent.Appearance.Options.UseTextOptions = true;
            this.btnAfterCaptureEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnAfterCaptureEvent.ImageIndex = 0;
            this.btnAfterCaptureEvent.ImageList = this.ilFunction;
            this.btnAfterCaptureEvent.Location = new Point(12, 0x61);
            this.btnAfterCaptureEvent.Name = "btnAfterCaptureEvent";
            this.btnAfterCaptureEvent.Size = new Size(0x83, 30);
            this.btnAfterCaptureEvent.TabIndex = 8;
            this.btnAfterCaptureEvent.Text = "After Capture";
            this.btnAfterCaptureEvent.Click += new System.EventHandler(this.btnAfterCaptureEvent_Click);
            this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
            this.btnValidationEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnValidationEvent.ImageIndex = 0;
            this.btnValidationEvent.ImageList = this.ilFunction;
            this.btnValidationEvent.Location = new Point(0xb7, 0x3d);
            this.btnValidationEvent.Name = "btnValidationEvent";
            this.btnValidationEvent.Size = new Size(0x83, 30);
            this.btnValidationEvent.TabIndex = 7;
            this.btnValidationEvent.Text = "Validation";
            this.btnValidationEvent.Click += new System.EventHandler(this.btnValidationEvent_Click);
            this.btnClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnClickEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnClickEvent.ImageIndex = 0;
            this.btnClickEvent.ImageList = this.ilFunction;
            this.btnClickEvent.Location = new Point(12, 0x3d);
            this.btnClickEvent.Name = "btnClickEvent";
            this.btnClickEvent.Size = new Size(0x83, 30);
            this.btnClickEvent.TabIndex = 3;
            this.btnClickEvent.Text = "On Click";
            this.btnClickEvent.Click += new System.EventHandler(this.btnClickEvent_Click);
            this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnLoseFocusEvent.ImageIndex = 0;
            this.btnLoseFocusEvent.ImageList = this.ilFunction;
            this.btnLoseFocusEvent.Location = new Point(0xb7, 0x19);
            this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
            this.btnLoseFocusEvent.Size = new Size(0x83, 30);
            this.btnLoseFocusEvent.TabIndex = 2;
            this.btnLoseFocusEvent.Text = "On Lose Focus";
            this.btnLoseFocusEvent.Click += new System.EventHandler(this.btnLoseFocusEvent_Click);
            this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnGetFocusEvent.ImageIndex = 0;
            this.btnGetFocusEvent.ImageList = this.ilFunction;
            this.btnGetFocusEvent.Location = new Point(12, 0x19);
            this.btnGetFocusEvent.Name = "btnGetFocusEvent";
            this.btnGetFocusEvent.Size = new Size(0x83, 30);
            this.btnGetFocusEvent.TabIndex = 1;
            this.btnGetFocusEvent.Text = "On Get Focus";
            this.btnGetFocusEvent.Click += new System.EventHandler(this.btnGetFocusEvent_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupControl3);
            base.Name = "ucInputImageCaptureAction";
            base.Size = new Size(0x147, 0x97);
            base.Load += new System.EventHandler(this.ucInputDigitalInkAction_Load);
            ((System.ComponentModel.ISupportInitialize)this.groupControl3).EndInit();
            this.groupControl3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
