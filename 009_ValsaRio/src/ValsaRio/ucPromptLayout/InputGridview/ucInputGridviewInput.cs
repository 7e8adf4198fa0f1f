/*
 * Edits the input settings of a gridview element: source, symbology, scanner, default mode and
 * default response. Initialize has to run first. It stores the element and parent form and binds
 * four of the script buttons to their properties. The Load handler then fills the combo boxes from
 * enums and calls UpdateStatus, which copies the element's design values into the editors. Each
 * editor handler records an undo entry on the main form, writes the new value to the element and
 * sets the change flag. The _bFormLoading flag makes those handlers ignore values that the code
 * itself pushes into the editors.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EvneNex;
using EvneNex.Elements;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static EvneNex.Elements.ITInput;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    public class ucInputGridviewInput : XtraUserControl
    {
        /// <summary>
        /// Held as the base element type. Every method casts it to ITInputGridview and skips its
        /// work when the cast gives null.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True while the code is writing values into the editors. The change handlers check it and
        /// return early, so programmatic updates create no undo entries and set no change flag.
        /// </summary>
        private bool _bFormLoading;

        public ucInputGridviewInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads, because UpdateStatus reads _Element. If Element is
        /// not an ITInputGridview, only the tooltip controllers are set and the editors stay empty.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnInputSource.ToolTipController = TTC;
            fnSymbology.ToolTipController = TTC;
            var pInput = _Element as ITInputGridview;
            if (pInput != null)
            {
                fnDefaultMode.SetProperty(pInput.DefaultMode);
                fnDefaultResponse.SetProperty(pInput.DefaultResponse);
                fnInputSource.SetProperty(pInput.InputSource);
                fnSymbology.SetProperty(pInput.Symbology);
            }
        }

        private void ucInputGridviewInput_Load(object sender, EventArgs e)
        {
            // Stays true through filling the lists and through UpdateStatus, so setting EditValue
            // during load never writes back to the element.
            _bFormLoading = true;
            cbInputSource.Properties.Items.AddEnum(typeof(InputSources));
            cbSymbology.Properties.Items.AddEnum(typeof(MfgBase.SymbologyHelpersBase.Symbologies));
            cbBarcodeScanner.Properties.Items.AddEnum(typeof(BarcodeScanners));
            cbDefaultMode.Properties.Items.AddEnum(typeof(DefaultModes));

            // Sorting only changes the display order. The items are still enum members, so the
            // casts in the change handlers still hold.
            cbSymbology.Properties.Sorted = true;

            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Public, so a caller can refresh the editors from the element's current design values at
        /// any time after Initialize.
        /// </summary>
        public void UpdateStatus()
        {
            // Pull Data
            var pInput = _Element as ITInputGridview;
            // The previous flag is saved and restored rather than cleared. When called from Load,
            // the flag then stays true until Load itself resets it.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (pInput != null)
            {
                fnInputSource.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pInput.InputSource);
                fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pInput.Symbology);
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pInput.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pInput.DefaultResponse);
                cbInputSource.EditValue = pInput.InputSource.DesignValue;
                // When customized symbologies are in use, the combo shows Any instead of the
                // stored value. The editor is then disabled below, and
                // cbSymbology_SelectedIndexChanged refuses to write.
                cbSymbology.EditValue = pInput.SymbologyConfig.UseCustomizedSymbologies.DesignValue ? MfgBase.SymbologyHelpersBase.Symbologies.Any : pInput.Symbology.DesignValue;
                cbBarcodeScanner.EditValue = pInput.BarcodeScanner.DesignValue;
                cbDefaultMode.EditValue = pInput.DefaultMode.DesignValue;
                tbDefaultResponse.EditValue = pInput.DefaultResponse.DesignValue;
            }
            _bFormLoading = bWasLoading;
            bool bReadOnly = false;
            cbInputSource.Enabled = !bReadOnly;
            // Symbology is editable when there is no gridview element, or when customized
            // symbologies are off.
            cbSymbology.Enabled = !bReadOnly && (pInput == null || !pInput.SymbologyConfig.UseCustomizedSymbologies.DesignValue);
            cbBarcodeScanner.Enabled = !bReadOnly;
            cbDefaultMode.Enabled = !bReadOnly;
            tbDefaultResponse.Enabled = !bReadOnly;
        }

        private void cbInputSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the programmatic EditValue set made in UpdateStatus.
            if (_bFormLoading) return;
            var pInput = _Element as ITInputGridview;
            if (pInput != null)
            {
                // The undo entry is recorded before the assignment so that it captures the old
                // DesignValue; doing it after would store the new value as the old one. The cast
                // relies on the combo holding an InputSources member added by AddEnum.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(pInput.InputSource, pInput.InputSource.DesignValue, (InputSources)cbInputSource.EditValue);
                pInput.InputSource.DesignValue = (InputSources)cbInputSource.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnInputSource_Click(object sender, EventArgs e)
        {
            var pInput = _Element as ITInputGridview;
            // Opens a script editor for the InputSource property. Nothing happens without a
            // gridview element or a main form.
            if ((pInput != null) && (GlobalCore.MainForm != null)) GlobalCore.MainForm.AddScriptEditorForm(pInput.InputSource, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            var pInput = _Element as ITInputGridview;
            // Adds a second guard to the usual one. With customized symbologies on, the shown Any
            // value must never overwrite the stored symbology.
            if (pInput != null && !pInput.SymbologyConfig.UseCustomizedSymbologies.DesignValue)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(pInput.Symbology, pInput.Symbology.DesignValue, (MfgBase.SymbologyHelpersBase.Symbologies)cbSymbology.EditValue);
                pInput.Symbology.DesignValue = (MfgBase.SymbologyHelpersBase.Symbologies)cbSymbology.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnSymbology_Click(object sender, EventArgs e)
        {
            var pInput = _Element as ITInputGridview;
            if ((pInput != null) && (GlobalCore.MainForm != null)) GlobalCore.MainForm.AddScriptEditorForm(pInput.Symbology, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            var pInput = _Element as ITInputGridview;
            if (pInput != null)
            {
                // Same order as the other handlers: record undo with the old value, assign, then
                // mark the document changed.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(pInput.DefaultMode, pInput.DefaultMode.DesignValue, (DefaultModes)cbDefaultMode.EditValue);
                pInput.DefaultMode.DesignValue = (DefaultModes)cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            var pInput = _Element as ITInputGridview;
            if ((pInput != null) && (GlobalCore.MainForm != null)) GlobalCore.MainForm.AddScriptEditorForm(pInput.DefaultMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            var pInput = _Element as ITInputGridview;
            if (pInput != null)
            {
                // The text box's Text is stored as the new default response, and the undo entry
                // keeps the previous string.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(pInput.DefaultResponse, pInput.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                pInput.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            var pInput = _Element as ITInputGridview;
            if ((pInput != null) && (GlobalCore.MainForm != null)) GlobalCore.MainForm.AddScriptEditorForm(pInput.DefaultResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void cbBarcodeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the programmatic EditValue set made in UpdateStatus.
            if (_bFormLoading) return;
            var pInput = _Element as ITInputGridview;
            if (pInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(pInput.BarcodeScanner, pInput.BarcodeScanner.DesignValue, (BarcodeScanners)cbBarcodeScanner.EditValue);
                pInput.BarcodeScanner.DesignValue = (BarcodeScanners)cbBarcodeScanner.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnBarcodeScanner_Click(object sender, EventArgs e)
        {
            var pInput = _Element as ITInputGridview;
            // Opens a script editor for the BarcodeScanner property in the same script language as
            // the other buttons.
            if ((pInput != null) && (GlobalCore.MainForm != null)) GlobalCore.MainForm.AddScriptEditorForm(pInput.BarcodeScanner, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #region Designer
        /// <summary>
        /// Container for the designer-created components, such as ilFunction, which Dispose
        /// releases.
        /// </summary>
        private IContainer components;
        private ImageList ilFunction;
        private ImageComboBoxEdit cbBarcodeScanner;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private PropertyScriptToolTipButton fnBarcodeScanner;
        private LabelControl labelControl6;
        private ImageComboBoxEdit cbSymbology;
        private ImageComboBoxEdit cbInputSource;
        private PropertyScriptToolTipButton fnSymbology;
        private LabelControl labelControl2;
        private PropertyScriptToolTipButton fnInputSource;
        private ImageComboBoxEdit cbDefaultMode;
        private LabelControl labelControl4;
        private TextEdit tbDefaultResponse;
        private LabelControl labelControl3;
        private GroupControl groupControl1;
        private LabelControl labelControl1;
        private GroupControl groupControl2;

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base class
        /// dispose the child controls.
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
        /// Builds the two groups and wires every change, click and Load handler. Until this runs,
        /// none of the handlers above can fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewInput));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.cbBarcodeScanner = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnDefaultResponse = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnDefaultMode = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnBarcodeScanner = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbInputSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnSymbology = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnInputSource = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // cbBarcodeScanner
            // 
            this.cbBarcodeScanner.Location = new System.Drawing.Point(102, 83);
            this.cbBarcodeScanner.Name = "cbBarcodeScanner";
            this.cbBarcodeScanner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBarcodeScanner.Size = new System.Drawing.Size(207, 20);
            this.cbBarcodeScanner.TabIndex = 43;
            this.cbBarcodeScanner.SelectedIndexChanged += new System.EventHandler(this.cbBarcodeScanner_SelectedIndexChanged);
            // 
            // fnDefaultResponse
            // 
            this.fnDefaultResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultResponse.ImageIndex = 0;
            this.fnDefaultResponse.ImageList = this.ilFunction;
            this.fnDefaultResponse.Location = new System.Drawing.Point(315, 53);
            this.fnDefaultResponse.Name = "fnDefaultResponse";
            this.fnDefaultResponse.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultResponse.TabIndex = 34;
            this.fnDefaultResponse.TabStop = false;
            this.fnDefaultResponse.Click += new System.EventHandler(this.fnDefaultResponse_Click);
            // 
            // fnDefaultMode
            // 
            this.fnDefaultMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultMode.ImageIndex = 0;
            this.fnDefaultMode.ImageList = this.ilFunction;
            this.fnDefaultMode.Location = new System.Drawing.Point(315, 27);
            this.fnDefaultMode.Name = "fnDefaultMode";
            this.fnDefaultMode.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultMode.TabIndex = 32;
            this.fnDefaultMode.TabStop = false;
            this.fnDefaultMode.Click += new System.EventHandler(this.fnDefaultMode_Click);
            // 
            // fnBarcodeScanner
            // 
            this.fnBarcodeScanner.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBarcodeScanner.ImageIndex = 0;
            this.fnBarcodeScanner.ImageList = this.ilFunction;
            this.fnBarcodeScanner.Location = new System.Drawing.Point(315, 83);
            this.fnBarcodeScanner.Name = "fnBarcodeScanner";
            this.fnBarcodeScanner.Size = new System.Drawing.Size(22, 20);
            this.fnBarcodeScanner.TabIndex = 42;
            this.fnBarcodeScanner.TabStop = false;
            this.fnBarcodeScanner.Click += new System.EventHandler(this.fnBarcodeScanner_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "Scanner:";
            // 
            // cbSymbology
            // 
            this.cbSymbology.Location = new System.Drawing.Point(102, 57);
            this.cbSymbology.Name = "cbSymbology";
            this.cbSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSymbology.Size = new System.Drawing.Size(207, 20);
            this.cbSymbology.TabIndex = 34;
            this.cbSymbology.SelectedIndexChanged += new System.EventHandler(this.cbSymbology_SelectedIndexChanged);
            // 
            // cbInputSource
            // 
            this.cbInputSource.Location = new System.Drawing.Point(102, 31);
            this.cbInputSource.Name = "cbInputSource";
            this.cbInputSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInputSource.Size = new System.Drawing.Size(207, 20);
            this.cbInputSource.TabIndex = 33;
            this.cbInputSource.SelectedIndexChanged += new System.EventHandler(this.cbInputSource_SelectedIndexChanged);
            // 
            // fnSymbology
            // 
            this.fnSymbology.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSymbology.ImageIndex = 0;
            this.fnSymbology.ImageList = this.ilFunction;
            this.fnSymbology.Location = new System.Drawing.Point(315, 57);
            this.fnSymbology.Name = "fnSymbology";
            this.fnSymbology.Size = new System.Drawing.Size(22, 20);
            this.fnSymbology.TabIndex = 32;
            this.fnSymbology.TabStop = false;
            this.fnSymbology.Click += new System.EventHandler(this.fnSymbology_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Symbology:";
            // 
            // fnInputSource
            // 
            this.fnInputSource.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnInputSource.ImageIndex = 0;
            this.fnInputSource.ImageList = this.ilFunction;
            this.fnInputSource.Location = new System.Drawing.Point(315, 31);
            this.fnInputSource.Name = "fnInputSource";
            this.fnInputSource.Size = new System.Drawing.Size(22, 20);
            this.fnInputSource.TabIndex = 29;
            this.fnInputSource.TabStop = false;
            this.fnInputSource.Click += new System.EventHandler(this.fnInputSource_Click);
            // 
            // cbDefaultMode
            // 
            this.cbDefaultMode.Location = new System.Drawing.Point(102, 27);
            this.cbDefaultMode.Name = "cbDefaultMode";
            this.cbDefaultMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultMode.Size = new System.Drawing.Size(207, 20);
            this.cbDefaultMode.TabIndex = 36;
            this.cbDefaultMode.SelectedIndexChanged += new System.EventHandler(this.cbDefaultMode_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Default Response:";
            // 
            // tbDefaultResponse
            // 
            this.tbDefaultResponse.Location = new System.Drawing.Point(102, 53);
            this.tbDefaultResponse.Name = "tbDefaultResponse";
            this.tbDefaultResponse.Size = new System.Drawing.Size(207, 20);
            this.tbDefaultResponse.TabIndex = 33;
            this.tbDefaultResponse.EditValueChanged += new System.EventHandler(this.tbDefaultResponse_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Default Mode:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbBarcodeScanner);
            this.groupControl1.Controls.Add(this.fnBarcodeScanner);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.cbSymbology);
            this.groupControl1.Controls.Add(this.cbInputSource);
            this.groupControl1.Controls.Add(this.fnSymbology);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnInputSource);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(342, 113);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Input Source";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Source:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.fnDefaultResponse);
            this.groupControl2.Controls.Add(this.tbDefaultResponse);
            this.groupControl2.Controls.Add(this.fnDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 122);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 84);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "Response Defaults";
            // 
            // ucInputGridviewInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Name = "ucInputGridviewInput";
            this.Size = new System.Drawing.Size(351, 212);
            this.Load += new System.EventHandler(this.ucInputGridviewInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
