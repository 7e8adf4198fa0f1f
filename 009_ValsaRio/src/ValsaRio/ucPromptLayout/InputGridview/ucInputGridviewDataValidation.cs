/*
 * Edits the data-validation settings of an input gridview element: it lists the program's
 * validation files, lists the fields of the chosen file, and shows two checkboxes, all loaded from
 * the element's design values. User edits are written back through handlers that first record an
 * undo entry and then set the main form's change flag. Initialize supplies the element, parent
 * form and tooltip controller; Load then calls UpdateStatus to fill the controls. The shared
 * _bFormLoading flag makes every change handler return early while values are being set in code,
 * so a refill is never recorded as an edit. Each function button opens a script editor for its own
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    /// <summary>
    /// Hosted by frmPromptLayout through Initialize; _Element, _ParentForm and _bFormLoading come
    /// from the base class and are shared by every handler below.
    /// </summary>
    public class ucInputGridviewDataValidation : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns the image list, so Dispose releases it through this container.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds the function-button images; GetFunctionButtonImageIndex picks index 0 or 1 from it
        /// for each property.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl grpValidationFile;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnValidationFile;
        private DevExpress.XtraEditors.ComboBoxEdit cbValidationFile;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnItemDataField;
        private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl grpOptions;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnUnique;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnOverrideDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkFillReverse;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkUnique;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        // Methods
        public ucInputGridviewDataValidation()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds each script button to its property with SetProperty, and only when Element is an
        /// ITInputGridview. FillReverse gets no button here, and OverrideDisplayField gets a button
        /// but no editor, so it can be changed only through its script.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            this._Element = Element;
            this._ParentForm = ParentForm;

            this.fnValidationFile.ToolTipController = TTC;
            this.fnItemDataField.ToolTipController = TTC;
            this.fnOverrideDisplay.ToolTipController = TTC;
            this.fnUnique.ToolTipController = TTC;

            ITInputGridview InputGridview = Element as ITInputGridview;
            if (InputGridview != null)
            {
                this.fnValidationFile.SetProperty(InputGridview.ValidationFile);
                this.fnItemDataField.SetProperty(InputGridview.ItemDataField);
                this.fnOverrideDisplay.SetProperty(InputGridview.OverrideDisplayField);
                this.fnUnique.SetProperty(InputGridview.UniqueDataOnly);
            }
        }

        /// <summary>
        /// Sets the flag around UpdateStatus, because assigning EditValue and Checked there raises
        /// the change events; without it, loading would record undo entries and mark the program
        /// changed.
        /// </summary>
        private void ucInputGridviewDataValidation_Load(object sender, EventArgs e)
        {
            this._bFormLoading = true;
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            this.UpdateStatus();
            this._bFormLoading = false;
        }

        /// <summary>
        /// Order matters: file names are listed first, then the stored file is shown, then the
        /// field list is rebuilt for that file, and only then is the stored field shown. If the
        /// element is not an input gridview, the lists keep their old items.
        /// </summary>
        public override void UpdateStatus()
        {
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            if (InputGridview != null)
            {
                cbValidationFile.Properties.Items.Clear();
                foreach (ITValidationFile vf in InputGridview.Parent.Program.listValFiles)
                {
                    string szValFileName;
                    // Shows only the part after the last backslash. For example, "Data\\Parts.csv"
                    // has its last backslash at index 4, so Substring(5) gives "Parts.csv"; a name
                    // with no backslash gives -1 and is used whole.
                    int  iPos = vf.FileName.DesignValue.LastIndexOf('\\');
                    if (iPos >= 0)
                    {
                        szValFileName = vf.FileName.DesignValue.Substring(iPos + 1);
                    }
                    else
                    {
                        szValFileName = vf.FileName.DesignValue;
                    }
                     
                    cbValidationFile.Properties.Items.Add(szValFileName);
                }
                // Set from the design value directly rather than by index, so a stored value that
                // is not among the listed short names still shows as the text.
                cbValidationFile.EditValue = InputGridview.ValidationFile.DesignValue;
               
                // The field list comes from the stored file value, so it has to be rebuilt before
                // the stored field is assigned.
                FillFieldList();

                cbItemDataField.EditValue = InputGridview.ItemDataField.DesignValue;

                chkFillReverse.Checked = InputGridview.FillReverse.DesignValue;
                chkUnique.Checked = InputGridview.UniqueDataOnly.DesignValue;

                // Each button's image is chosen by GlobalCore from the state of its own property.
                this.fnValidationFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputGridview.ValidationFile);
                this.fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputGridview.ItemDataField);
                this.fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputGridview.OverrideDisplayField);
                this.fnUnique.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputGridview.UniqueDataOnly);
            }
            // bEnable is false here, so the four editors below are enabled on every call.
            bool bEnable = false;
            cbValidationFile.Enabled = !bEnable;
            cbItemDataField.Enabled = !bEnable;
            chkUnique.Enabled = !bEnable;
            chkFillReverse.Enabled = !bEnable;
        }

        private void FillFieldList()
        {
            // The loading flag is set here and restored on the way out, even after a logged
            // exception, so a caller that set it first finds it still set when this returns.
            bool bWasLoading = this._bFormLoading;
            this._bFormLoading = true;
            try
            {
                ITInputGridview InputGridview = this._Element as ITInputGridview;
                if (InputGridview != null)
                {
                    // Cleared before the lookup, so when the stored file name matches no
                    // validation file the field list ends up empty.
                    cbItemDataField.Properties.Items.Clear();

                    // Looks the file up by the element's stored design value, not by the combo
                    // text, so callers must write the new value to the element first, as the file
                    // handler does.
                    ITValidationFile ValFile = InputGridview.Parent.Program.listValFiles.GetValidationFileByName(InputGridview.ValidationFile.DesignValue);
                    if (ValFile != null)
                    {
                        foreach (ITValidationFileField ValFileField in ValFile.listFields)
                        {
                            cbItemDataField.Properties.Items.Add(ValFileField.FieldName.DesignValue);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            this._bFormLoading = bWasLoading;
        }

        /// <summary>
        /// Records undo with the old and new values before overwriting the property, then rebuilds
        /// the field list for the new file. The stored ItemDataField is left as it was, even if the
        /// new file has no such field.
        /// </summary>
        private void cbValidationFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            try
            {
                ITInputGridview InputGridview = this._Element as ITInputGridview;
                if (InputGridview != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(InputGridview.ValidationFile, InputGridview.ValidationFile.DesignValue, cbValidationFile.EditValue.SafeString());
                    InputGridview.ValidationFile.DesignValue = cbValidationFile.EditValue.SafeString();
                    FillFieldList();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    // Only this handler refreshes the parent form, since a file change can affect
                    // other panels that show the same element.
                    this._ParentForm.UpdateStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Opens a script editor for the ValidationFile property; nothing happens when there is no
        /// main form.
        /// </summary>
        private void fnValidationFile_Click(object sender, EventArgs e)
        {
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            if (InputGridview != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(InputGridview.ValidationFile, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same pattern as the file handler, but no list depends on this value, so nothing is
        /// refilled and the parent form is not refreshed.
        /// </summary>
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            try
            {
                ITInputGridview InputGridview = this._Element as ITInputGridview;
                if (InputGridview != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(InputGridview.ItemDataField, InputGridview.ItemDataField.DesignValue, cbItemDataField.EditValue.SafeString());
                    InputGridview.ItemDataField.DesignValue = cbItemDataField.EditValue.SafeString();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            if (InputGridview != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(InputGridview.ItemDataField, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Writes the checkbox state to UniqueDataOnly; the undo entry holds the old and new
        /// boolean values.
        /// </summary>
        private void chkUnique_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            try
            {
                ITInputGridview InputGridview = this._Element as ITInputGridview;
                if (InputGridview != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(InputGridview.UniqueDataOnly, InputGridview.UniqueDataOnly.DesignValue, chkUnique.Checked);
                    InputGridview.UniqueDataOnly.DesignValue = chkUnique.Checked;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        private void fnUnique_Click(object sender, EventArgs e)
        {
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            if (InputGridview != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(InputGridview.UniqueDataOnly, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// FillReverse has no script button, so this checkbox is its only editor on the panel.
        /// </summary>
        private void chkFillReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            try
            {
                ITInputGridview InputGridview = this._Element as ITInputGridview;
                if (InputGridview != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(InputGridview.FillReverse, InputGridview.FillReverse.DesignValue, chkFillReverse.Checked);
                    InputGridview.FillReverse.DesignValue = chkFillReverse.Checked;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// The only way this panel edits OverrideDisplayField, since no editor control is bound to
        /// it.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e)
        {
            ITInputGridview InputGridview = this._Element as ITInputGridview;
            if (InputGridview != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(InputGridview.OverrideDisplayField, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// components holds only the image list; the group, combo and check controls are children
        /// of this control and are released by base.Dispose.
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
        /// The handlers are attached here, before any value is assigned, which is why Load must set
        /// the loading flag. Both combos use DisableTextEditor, so users can only pick listed items
        /// and cannot type a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewDataValidation));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.grpValidationFile = new DevExpress.XtraEditors.GroupControl();
            this.fnItemDataField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnValidationFile = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbValidationFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpOptions = new DevExpress.XtraEditors.GroupControl();
            this.fnUnique = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnOverrideDisplay = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkFillReverse = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkUnique = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).BeginInit();
            this.grpValidationFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnique.Properties)).BeginInit();
            this.SuspendLayout();
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            this.grpValidationFile.Controls.Add(this.fnItemDataField);
            this.grpValidationFile.Controls.Add(this.cbItemDataField);
            this.grpValidationFile.Controls.Add(this.labelControl2);
            this.grpValidationFile.Controls.Add(this.fnValidationFile);
            this.grpValidationFile.Controls.Add(this.cbValidationFile);
            this.grpValidationFile.Controls.Add(this.labelControl1);
            this.grpValidationFile.Location = new System.Drawing.Point(3, 3);
            this.grpValidationFile.Name = "grpValidationFile";
            this.grpValidationFile.Size = new System.Drawing.Size(344, 91);
            this.grpValidationFile.TabIndex = 14;
            this.grpValidationFile.Text = "Validation File";
            this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnItemDataField.ImageIndex = 0;
            this.fnItemDataField.ImageList = this.ilFunction;
            this.fnItemDataField.Location = new System.Drawing.Point(304, 58);
            this.fnItemDataField.Name = "fnItemDataField";
            this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
            this.fnItemDataField.TabIndex = 38;
            this.fnItemDataField.TabStop = false;
            this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
            this.cbItemDataField.Location = new System.Drawing.Point(111, 58);
            this.cbItemDataField.Name = "cbItemDataField";
            this.cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbItemDataField.Size = new System.Drawing.Size(176, 20);
            this.cbItemDataField.TabIndex = 37;
            this.cbItemDataField.SelectedIndexChanged += new System.EventHandler(this.cbItemDataField_SelectedIndexChanged);
            this.labelControl2.Location = new System.Drawing.Point(15, 61);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(69, 13);
            this.labelControl2.TabIndex = 36;
            this.labelControl2.Text = "Field for Data:";
            this.fnValidationFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnValidationFile.ImageIndex = 0;
            this.fnValidationFile.ImageList = this.ilFunction;
            this.fnValidationFile.Location = new System.Drawing.Point(304, 32);
            this.fnValidationFile.Name = "fnValidationFile";
            this.fnValidationFile.Size = new System.Drawing.Size(22, 20);
            this.fnValidationFile.TabIndex = 35;
            this.fnValidationFile.TabStop = false;
            this.fnValidationFile.Click += new System.EventHandler(this.fnValidationFile_Click);
            this.cbValidationFile.Location = new System.Drawing.Point(111, 32);
            this.cbValidationFile.Name = "cbValidationFile";
            this.cbValidationFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbValidationFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbValidationFile.Size = new System.Drawing.Size(176, 20);
            this.cbValidationFile.TabIndex = 34;
            this.cbValidationFile.SelectedIndexChanged += new System.EventHandler(this.cbValidationFile_SelectedIndexChanged);
            this.labelControl1.Location = new System.Drawing.Point(15, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "File to use:";
            this.grpOptions.Controls.Add(this.fnUnique);
            this.grpOptions.Controls.Add(this.fnOverrideDisplay);
            this.grpOptions.Controls.Add(this.labelControl5);
            this.grpOptions.Controls.Add(this.chkFillReverse);
            this.grpOptions.Controls.Add(this.labelControl4);
            this.grpOptions.Controls.Add(this.chkUnique);
            this.grpOptions.Controls.Add(this.labelControl3);
            this.grpOptions.Location = new System.Drawing.Point(3, 100);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(344, 106);
            this.grpOptions.TabIndex = 16;
            this.grpOptions.Text = "Options";
            this.fnUnique.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnUnique.ImageIndex = 0;
            this.fnUnique.ImageList = this.ilFunction;
            this.fnUnique.Location = new System.Drawing.Point(139, 26);
            this.fnUnique.Name = "fnUnique";
            this.fnUnique.Size = new System.Drawing.Size(22, 20);
            this.fnUnique.TabIndex = 40;
            this.fnUnique.TabStop = false;
            this.fnUnique.Click += new System.EventHandler(this.fnUnique_Click);
            this.fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnOverrideDisplay.ImageIndex = 0;
            this.fnOverrideDisplay.ImageList = this.ilFunction;
            this.fnOverrideDisplay.Location = new System.Drawing.Point(105, 77);
            this.fnOverrideDisplay.Name = "fnOverrideDisplay";
            this.fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
            this.fnOverrideDisplay.TabIndex = 39;
            this.fnOverrideDisplay.TabStop = false;
            this.fnOverrideDisplay.Click += new System.EventHandler(this.fnOverrideDisplay_Click);
            this.labelControl5.Location = new System.Drawing.Point(15, 80);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(83, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Override Display:";
            this.chkFillReverse.Location = new System.Drawing.Point(109, 53);
            this.chkFillReverse.Name = "chkFillReverse";
            this.chkFillReverse.Properties.Caption = "";
            this.chkFillReverse.Size = new System.Drawing.Size(22, 19);
            this.chkFillReverse.TabIndex = 3;
            this.chkFillReverse.CheckedChanged += new System.EventHandler(this.chkFillReverse_CheckedChanged);
            this.labelControl4.Location = new System.Drawing.Point(15, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Fill In Reverse:";
            this.chkUnique.Location = new System.Drawing.Point(109, 27);
            this.chkUnique.Name = "chkUnique";
            this.chkUnique.Properties.Caption = "";
            this.chkUnique.Size = new System.Drawing.Size(24, 19);
            this.chkUnique.TabIndex = 1;
            this.chkUnique.CheckedChanged += new System.EventHandler(this.chkUnique_CheckedChanged);
            this.labelControl3.Location = new System.Drawing.Point(15, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Unique Data Only:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.grpValidationFile);
            this.Name = "ucInputGridviewDataValidation";
            this.Size = new System.Drawing.Size(352, 212);
            this.Load += new System.EventHandler(this.ucInputGridviewDataValidation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).EndInit();
            this.grpValidationFile.ResumeLayout(false);
            this.grpValidationFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnique.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
