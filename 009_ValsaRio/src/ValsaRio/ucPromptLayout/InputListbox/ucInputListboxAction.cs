/*
 * Edits the action choices and event scripts of an input listbox element in the prompt layout
 * designer. Initialize stores the element and parent form, hands one shared tooltip controller to
 * the eight script buttons, and binds each button to its script property. On Load the two combo
 * boxes are filled with the AfterActions values, and UpdateStatus copies the button icons and
 * current design values into the controls while _bFormLoading stops the change handlers from
 * firing. A user change in a combo records an undo entry, writes the element's DesignValue and
 * sets the main form's change flag. A button click opens the script editor for its property.
 * Initialize has to run before Load, because Load and UpdateStatus read _Element, and with no
 * element nothing is filled in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputListbox
{
    public class ucInputListboxAction : XtraUserControl
    {
        /// <summary>
        /// The element being edited. Every method casts it to ITInputListbox and does nothing when
        /// the cast fails or the field is null.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Stored by Initialize. It is protected so derived controls can reach the parent form.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True only inside the Load handler. While it is set, the SelectedIndexChanged handlers
        /// return early, so values set by code are not taken as user edits that record undo entries
        /// and set the change flag.
        /// </summary>
        private bool _bFormLoading;

        private System.ComponentModel.IContainer components;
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

        public ucInputListboxAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the user control.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            // Kept as the base type, and each handler casts it again instead of caching the cast.
            this._Element = Element;
            this._ParentForm = ParentForm;

            // Assign Tooltop controllers
            this.fnAfterEnter.ToolTipController = TTC;
            this.fnAfterScan.ToolTipController = TTC;
            this.btnClickEvent.ToolTipController = TTC;
            this.btnDoubleClickEvent.ToolTipController = TTC;
            this.btnGetFocusEvent.ToolTipController = TTC;
            this.btnLoseFocusEvent.ToolTipController = TTC;
            this.btnValidationEvent.ToolTipController = TTC;
            this.btnValueChangedEvent.ToolTipController = TTC;

            // Only an ITInputListbox gets its eight script properties bound. For any other element
            // type the buttons get only the tooltip controller.
            ITInputListbox input = Element as ITInputListbox;
            if (input != null)
            {
                this.fnAfterEnter.SetProperty(input.AfterEnterAction);
                this.fnAfterScan.SetProperty(input.AfterScanAction);
                this.btnClickEvent.SetProperty(input.ClickedEvent);
                this.btnDoubleClickEvent.SetProperty(input.DoubleClickedEvent);
                this.btnGetFocusEvent.SetProperty(input.GetFocusEvent);
                this.btnLoseFocusEvent.SetProperty(input.LoseFocusEvent);
                this.btnValidationEvent.SetProperty(input.ValidationEvent);
                this.btnValueChangedEvent.SetProperty(input.ValueChangedEvent);
            }
        }

        private void ucInputListboxAction_Load(object sender, EventArgs e)
        {
            // Setting EditValue inside UpdateStatus can raise SelectedIndexChanged, so the guard
            // is raised first.
            this._bFormLoading = true;

            // Initialize the choice selections
            this.cbAfterScan.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
            this.cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));

            // Populate the screen
            ITInputListbox input = this._Element as ITInputListbox;
            // Runs after the items are added, so the EditValue it assigns matches an existing
            // entry.
            this.UpdateStatus();

            // Cleared last, so only changes made after loading reach the element.
            this._bFormLoading = false;
        }

        /// <summary>
        /// Updates the UI status once screeen loads.
        /// </summary>
        public void UpdateStatus()
        {
            // Reads every value straight from the element, so calling it again refreshes the
            // control after the element changes.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                // GlobalCore picks each button's image from that button's property. The index
                // points into ilFunction, which holds two images keyed FunctionButton_16 and
                // FunctionChecked_16.
                this.fnAfterScan.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.AfterScanAction);
                this.fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.AfterEnterAction);

                this.btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.GetFocusEvent);
                this.btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.LoseFocusEvent);
                this.btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.ClickedEvent);
                this.btnDoubleClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.DoubleClickedEvent);
                this.btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.ValueChangedEvent);
                this.btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(input.ValidationEvent);

                // These two assignments are why Load raises _bFormLoading before calling here.
                this.cbAfterScan.EditValue = input.AfterScanAction.DesignValue;
                this.cbAfterEnter.EditValue = input.AfterEnterAction.DesignValue;
            }

            // bRunning is always false, so both combos are always enabled.
            bool bRunning = false;
            this.cbAfterScan.Enabled = !bRunning;
            this.cbAfterEnter.Enabled = !bRunning;
        }

        /// <summary>
        /// Set the after-scan action.
        /// </summary>
        private void cbAfterScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drops the change made while Load populates the combo.
            if (this._bFormLoading == true)
                return;

            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                // The undo entry takes the old DesignValue before the value is overwritten; doing
                // it afterwards would record the new value as the old one. With no MainForm, no
                // undo is recorded but the value still changes.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(input.AfterScanAction, input.AfterScanAction.DesignValue, (ITInput.AfterActions)this.cbAfterScan.EditValue);

                // The new choice goes straight into the element's design value.
                input.AfterScanAction.DesignValue = (ITInput.AfterActions)this.cbAfterScan.EditValue;

                // Marks the layout as changed after the value is written.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Displays the script editor for editing the after scanning function.
        /// </summary>
        private void fnAfterScan_Click(object sender, EventArgs e)
        {
            // The editor opens only when MainForm exists. All eight script properties are edited
            // in the DRAVEVEX script language.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.AfterScanAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Set the after-enter action.
        /// </summary>
        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works the same as the after-scan handler, but for AfterEnterAction, and is
            // suppressed during Load in the same way.
            if (this._bFormLoading == true)
                return;

            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                // The old value is recorded before the assignment below replaces it.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(input.AfterEnterAction, input.AfterEnterAction.DesignValue, (ITInput.AfterActions)this.cbAfterEnter.EditValue);

                input.AfterEnterAction.DesignValue = (ITInput.AfterActions)this.cbAfterEnter.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Displays the script editor for editing the after entering scan function.
        /// </summary>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            // Opens the after-enter script. The combo choice for the same property is edited
            // separately in cbAfterEnter_SelectedIndexChanged.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the get focus event.
        /// </summary>
        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            // This handler and the five below differ only in which event property goes to the
            // editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the lose focus event.
        /// </summary>
        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            // Sends LoseFocusEvent to the editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the on click event.
        /// </summary>
        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            // Sends ClickedEvent to the editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the on double click event.
        /// </summary>
        private void btnDoubleClickEvent_Click(object sender, EventArgs e)
        {
            // Sends DoubleClickedEvent to the editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.DoubleClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the on value changed event.
        /// </summary>
        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            // Sends ValueChangedEvent to the editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Displays the script editor for the on validation event.
        /// </summary>
        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            // Sends ValidationEvent to the editor.
            ITInputListbox input = this._Element as ITInputListbox;
            if (input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(input.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns ilFunction, so disposing the container also releases the button
            // images.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two groups: Actions holds the combos with their script buttons, and Events
        /// holds the six event buttons. It loads the image list from resources and hooks Load along
        /// with every click and selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxAction));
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
            this.ilFunction.ImageStream = ((ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = Color.Transparent;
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
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(319, 99);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.Text = "Actions";
            //
            // cbAfterEnter
            //
            this.cbAfterEnter.Location = new Point(122, 62);
            this.cbAfterEnter.Name = "cbAfterEnter";
            this.cbAfterEnter.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbAfterEnter.Size = new Size(164, 20);
            this.cbAfterEnter.TabIndex = 34;
            this.cbAfterEnter.SelectedIndexChanged += new EventHandler(this.cbAfterEnter_SelectedIndexChanged);
            //
            // cbAfterScan
            //
            this.cbAfterScan.Location = new Point(122, 36);
            this.cbAfterScan.Name = "cbAfterScan";
            this.cbAfterScan.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbAfterScan.Size = new Size(164, 20);
            this.cbAfterScan.TabIndex = 33;
            this.cbAfterScan.SelectedIndexChanged += new EventHandler(this.cbAfterScan_SelectedIndexChanged);
            //
            // fnAfterEnter
            //
            this.fnAfterEnter.ButtonStyle = BorderStyles.UltraFlat;
            this.fnAfterEnter.ImageIndex = 0;
            this.fnAfterEnter.ImageList = this.ilFunction;
            this.fnAfterEnter.Location = new Point(292, 62);
            this.fnAfterEnter.Name = "fnAfterEnter";
            this.fnAfterEnter.Size = new Size(22, 20);
            this.fnAfterEnter.TabIndex = 25;
            this.fnAfterEnter.TabStop = false;
            this.fnAfterEnter.Click += new EventHandler(this.fnAfterEnter_Click);
            //
            // labelControl2
            //
            this.labelControl2.Location = new Point(12, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(99, 13);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "After Enter Pressed:";
            //
            // fnAfterScan
            //
            this.fnAfterScan.ButtonStyle = BorderStyles.UltraFlat;
            this.fnAfterScan.ImageIndex = 0;
            this.fnAfterScan.ImageList = this.ilFunction;
            this.fnAfterScan.Location = new Point(292, 36);
            this.fnAfterScan.Name = "fnAfterScan";
            this.fnAfterScan.Size = new Size(22, 20);
            this.fnAfterScan.TabIndex = 22;
            this.fnAfterScan.TabStop = false;
            this.fnAfterScan.Click += new EventHandler(this.fnAfterScan_Click);
            //
            // labelControl1
            //
            this.labelControl1.Location = new Point(12, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(74, 13);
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
            this.groupControl3.Location = new Point(3, 108);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(319, 137);
            this.groupControl3.TabIndex = 13;
            this.groupControl3.Text = "Events";
            //
            // btnValidationEvent
            //
            this.btnValidationEvent.Appearance.Options.UseTextOptions = true;
            this.btnValidationEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnValidationEvent.ImageIndex = 0;
            this.btnValidationEvent.ImageList = this.ilFunction;
            this.btnValidationEvent.Location = new Point(12, 97);
            this.btnValidationEvent.Name = "btnValidationEvent";
            this.btnValidationEvent.Size = new Size(131, 30);
            this.btnValidationEvent.TabIndex = 7;
            this.btnValidationEvent.Text = "Validation";
            this.btnValidationEvent.Click += new EventHandler(this.btnValidationEvent_Click);
            //
            // btnValueChangedEvent
            //
            this.btnValueChangedEvent.Appearance.Options.UseTextOptions = true;
            this.btnValueChangedEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnValueChangedEvent.ImageIndex = 0;
            this.btnValueChangedEvent.ImageList = this.ilFunction;
            this.btnValueChangedEvent.Location = new Point(183, 97);
            this.btnValueChangedEvent.Name = "btnValueChangedEvent";
            this.btnValueChangedEvent.Size = new Size(131, 30);
            this.btnValueChangedEvent.TabIndex = 6;
            this.btnValueChangedEvent.Text = "Value Changed";
            this.btnValueChangedEvent.Click += new EventHandler(this.btnValueChangedEvent_Click);
            //
            // btnDoubleClickEvent
            //
            this.btnDoubleClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnDoubleClickEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnDoubleClickEvent.ImageIndex = 0;
            this.btnDoubleClickEvent.ImageList = this.ilFunction;
            this.btnDoubleClickEvent.Location = new Point(183, 61);
            this.btnDoubleClickEvent.Name = "btnDoubleClickEvent";
            this.btnDoubleClickEvent.Size = new Size(131, 30);
            this.btnDoubleClickEvent.TabIndex = 4;
            this.btnDoubleClickEvent.Text = "On Double Click";
            this.btnDoubleClickEvent.Click += new EventHandler(this.btnDoubleClickEvent_Click);
            //
            // btnClickEvent
            //
            this.btnClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnClickEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnClickEvent.ImageIndex = 0;
            this.btnClickEvent.ImageList = this.ilFunction;
            this.btnClickEvent.Location = new Point(12, 61);
            this.btnClickEvent.Name = "btnClickEvent";
            this.btnClickEvent.Size = new Size(131, 30);
            this.btnClickEvent.TabIndex = 3;
            this.btnClickEvent.Text = "On Click";
            this.btnClickEvent.Click += new EventHandler(this.btnClickEvent_Click);
            //
            // btnLoseFocusEvent
            //
            this.btnLoseFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnLoseFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnLoseFocusEvent.ImageIndex = 0;
            this.btnLoseFocusEvent.ImageList = this.ilFunction;
            this.btnLoseFocusEvent.Location = new Point(183, 25);
            this.btnLoseFocusEvent.Name = "btnLoseFocusEvent";
            this.btnLoseFocusEvent.Size = new Size(131, 30);
            this.btnLoseFocusEvent.TabIndex = 2;
            this.btnLoseFocusEvent.Text = "On Lose Focus";
            this.btnLoseFocusEvent.Click += new EventHandler(this.btnLoseFocusEvent_Click);
            //
            // btnGetFocusEvent
            //
            this.btnGetFocusEvent.Appearance.Options.UseTextOptions = true;
            this.btnGetFocusEvent.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.btnGetFocusEvent.ImageIndex = 0;
            this.btnGetFocusEvent.ImageList = this.ilFunction;
            this.btnGetFocusEvent.Location = new Point(12, 25);
            this.btnGetFocusEvent.Name = "btnGetFocusEvent";
            this.btnGetFocusEvent.Size = new Size(131, 30);
            this.btnGetFocusEvent.TabIndex = 1;
            this.btnGetFocusEvent.Text = "On Get Focus";
            this.btnGetFocusEvent.Click += new EventHandler(this.btnGetFocusEvent_Click);
            //
            // ucInputListboxAction
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Name = "ucInputListboxAction";
            this.Size = new Size(327, 250);
            this.Load += new EventHandler(this.ucInputListboxAction_Load);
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
