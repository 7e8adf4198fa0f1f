/*
 * Edits how an input listbox element draws its items from a validation file: the file, the data
 * and display fields, the unique-only flag and the display format. Initialize stores the element
 * and parent form and hands each script button its property. Load fills the format list and calls
 * UpdateStatus, which copies the element's design values into the editors. Each editor's change
 * handler records an undo step, writes the new design value and sets the main form's change flag.
 * Changing the file also refills both field lists through FillFieldList, and every fn button opens
 * a script editor on its own property.
 */
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputListbox
{
    /// <summary>
    /// The base class supplies _Element, _ParentForm, _bFormLoading and the virtual UpdateStatus
    /// this page overrides.
    /// </summary>
    public class ucInputListboxDataValidation : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns ilFunction, which is created with this container, so Dispose releases the image
        /// list through it.
        /// </summary>
        private IContainer components;

        private GroupControl groupControl1;

        private PropertyScriptToolTipButton fnOverrideDisplay;

        private LabelControl labelControl7;

        private PropertyScriptToolTipButton fnDisplayFormat;

        private LabelControl labelControl6;

        private ImageComboBoxEdit cbDisplayFormat;

        private GroupControl grpValidationFile;

        private PropertyScriptToolTipButton fnUniqueOnly;

        private CheckEdit chkUniqueOnly;

        private LabelControl labelControl5;

        private PropertyScriptToolTipButton fnDisplayField;

        private ComboBoxEdit cbDisplayField;

        private LabelControl labelControl3;

        private PropertyScriptToolTipButton fnItemDataField;

        private ComboBoxEdit cbItemDataField;

        private LabelControl labelControl2;

        private PropertyScriptToolTipButton fnValidationFile;

        private ComboBoxEdit cbValidationFile;

        private LabelControl labelControl1;

        /// <summary>
        /// Shared by all six script buttons; InitializeComponent gives it two images, and each
        /// button starts at index 0.
        /// </summary>
        private ImageList ilFunction;

        public ucInputListboxDataValidation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads, so UpdateStatus in Load finds the element. If
        /// Element is not an input listbox, the six buttons share the tooltip controller but get no
        /// property.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnValidationFile.ToolTipController = TTC;
            fnOverrideDisplay.ToolTipController = TTC;
            fnDisplayField.ToolTipController = TTC;
            fnDisplayFormat.ToolTipController = TTC;
            fnItemDataField.ToolTipController = TTC;
            fnUniqueOnly.ToolTipController = TTC;
            if (Element is ITInputListbox iTInputListbox)
            {
                fnValidationFile.SetProperty(iTInputListbox.ValidationFile);
                fnOverrideDisplay.SetProperty(iTInputListbox.OverrideDisplayField);
                fnDisplayField.SetProperty(iTInputListbox.DisplayField);
                fnDisplayFormat.SetProperty(iTInputListbox.DisplayFormat);
                fnItemDataField.SetProperty(iTInputListbox.ItemDataField);
                fnUniqueOnly.SetProperty(iTInputListbox.UniqueDataOnly);
            }
        }

        /// <summary>
        /// The flag is set so that setting editor values here is not taken for a user edit and
        /// written back as an undo step.
        /// </summary>
        private void ucInputListboxDataValidation_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            // The enum values must be in the list before UpdateStatus sets EditValue to the
            // element's format, or that value has no item to select.
            cbDisplayFormat.Properties.Items.AddEnum(typeof(ITInput.ListDisplayFormats));
            UpdateStatus();
            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {
            // Restoring the earlier value, rather than clearing it, keeps the flag set for a
            // caller that had already set it, as Load has.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (_Element is ITInputListbox iTInputListbox)
            {
                cbValidationFile.Properties.Items.Clear();
                // The choices are every validation file in the program that owns the element's
                // parent, not just those already in use.
                foreach (ITValidationFile listValFile in iTInputListbox.Parent.Program.listValFiles)
                {
                    string strFileName;
                    // Only the part after the last backslash is shown. For "C:\Data\codes.csv",
                    // LastIndexOf gives 7, and Substring(8) yields "codes.csv". A name with no
                    // backslash gives -1 and is used whole.
                    int iLastSlash = listValFile.FileName.DesignValue.LastIndexOf('\\');
                    strFileName = ((iLastSlash < 0) ? listValFile.FileName.DesignValue : listValFile.FileName.DesignValue.Substring(iLastSlash + 1));
                    cbValidationFile.Properties.Items.Add(strFileName);
                }
                // The design value is assigned as is. Because the flag is set, any
                // SelectedIndexChanged this raises returns early.
                cbValidationFile.EditValue = iTInputListbox.ValidationFile.DesignValue;
                // The field lists are built from the element's stored file name, and must be
                // filled before the two field editors get their values, so that those values match
                // items.
                FillFieldList();
                cbItemDataField.EditValue = iTInputListbox.ItemDataField.DesignValue;
                cbDisplayField.EditValue = iTInputListbox.DisplayField.DesignValue;
                // Each button's icon index comes from its property, so a property that has a
                // script can show a different image from ilFunction.
                fnValidationFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.ValidationFile);
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.OverrideDisplayField);
                fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.DisplayField);
                fnDisplayFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.DisplayFormat);
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.ItemDataField);
                fnUniqueOnly.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputListbox.UniqueDataOnly);
                cbDisplayFormat.EditValue = iTInputListbox.DisplayFormat.DesignValue;
                chkUniqueOnly.Checked = iTInputListbox.UniqueDataOnly.DesignValue;
            }
            _bFormLoading = bWasLoading;
            bool bReadOnly = false;
            cbValidationFile.Enabled = !bReadOnly;
            cbItemDataField.Enabled = !bReadOnly;
            cbDisplayField.Enabled = !bReadOnly;
            chkUniqueOnly.Enabled = !bReadOnly;
            cbDisplayFormat.Enabled = !bReadOnly;
        }

        /// <summary>
        /// Builds the data and display field choices from the validation file whose name matches
        /// the element's design value. The same field names go into both lists, in the file's field
        /// order.
        /// </summary>
        private void FillFieldList()
        {
            // The flag is restored after the catch block rather than in a finally. It is still
            // restored after a logged exception, because the catch swallows it.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    // Both lists are cleared first. If no file matches the name, they stay empty
                    // rather than keeping the previous file's fields.
                    cbDisplayField.Properties.Items.Clear();
                    cbItemDataField.Properties.Items.Clear();
                    ITValidationFile validationFileByName = iTInputListbox.Parent.Program.listValFiles.GetValidationFileByName(iTInputListbox.ValidationFile.DesignValue);
                    if (validationFileByName != null)
                    {
                        foreach (ITValidationFileField listField in validationFileByName.listFields)
                        {
                            cbDisplayField.Properties.Items.Add(listField.FieldName.DesignValue);
                            cbItemDataField.Properties.Items.Add(listField.FieldName.DesignValue);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
            _bFormLoading = bWasLoading;
        }

        /// <summary>
        /// Runs for user changes only; programmatic changes while _bFormLoading is set are ignored.
        /// </summary>
        private void cbValidationFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        // The undo entry is recorded before the assignment below, while
                        // DesignValue still holds the old value.
                        GlobalCore.MainForm.RecordUndoProperty(iTInputListbox.ValidationFile, iTInputListbox.ValidationFile.DesignValue, NorsaTec.GlobalHelpers.SafeString(cbValidationFile.EditValue));
                    }
                    iTInputListbox.ValidationFile.DesignValue = NorsaTec.GlobalHelpers.SafeString(cbValidationFile.EditValue);
                    // Refills the field choices for the newly chosen file. The element's data and
                    // display field design values are left unchanged, even if they no longer name
                    // a field in that file.
                    FillFieldList();
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Opens a script editor bound to the ValidationFile property. It does nothing when no main
        /// form exists or the element is not an input listbox.
        /// </summary>
        private void fnValidationFile_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.ValidationFile, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same undo-then-assign order as the file handler, but needs no list refill
        /// because only the field name changes.
        /// </summary>
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(iTInputListbox.ItemDataField, iTInputListbox.ItemDataField.DesignValue, NorsaTec.GlobalHelpers.SafeString(cbItemDataField.EditValue));
                    }
                    iTInputListbox.ItemDataField.DesignValue = NorsaTec.GlobalHelpers.SafeString(cbItemDataField.EditValue);
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Opens the script editor for ItemDataField.
        /// </summary>
        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes the chosen display field name back to the element, with an undo entry holding the
        /// old and new names.
        /// </summary>
        private void cbDisplayField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(iTInputListbox.DisplayField, iTInputListbox.DisplayField.DesignValue, NorsaTec.GlobalHelpers.SafeString(cbDisplayField.EditValue));
                    }
                    iTInputListbox.DisplayField.DesignValue = NorsaTec.GlobalHelpers.SafeString(cbDisplayField.EditValue);
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Opens the script editor for DisplayField.
        /// </summary>
        private void fnDisplayField_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.DisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Stores the check state as the element's UniqueDataOnly design value.
        /// </summary>
        private void chkUniqueOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        // CheckedChanged also fires when UpdateStatus sets Checked from the
                        // element. The handler returns early then, because _bFormLoading is set.
                        GlobalCore.MainForm.RecordUndoProperty(iTInputListbox.UniqueDataOnly, iTInputListbox.UniqueDataOnly.DesignValue, chkUniqueOnly.Checked);
                    }
                    iTInputListbox.UniqueDataOnly.DesignValue = chkUniqueOnly.Checked;
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Opens the script editor for UniqueDataOnly.
        /// </summary>
        private void fnUniqueOnly_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.UniqueDataOnly, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The cast holds because the items were filled from ITInput.ListDisplayFormats in Load, so
        /// a selected EditValue is one of that enum's values.
        /// </summary>
        private void cbDisplayFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            try
            {
                ITInputListbox iTInputListbox = _Element as ITInputListbox;
                if (iTInputListbox != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(iTInputListbox.DisplayFormat, iTInputListbox.DisplayFormat.DesignValue, (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue);
                    }
                    iTInputListbox.DisplayFormat.DesignValue = (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue;
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch (Exception exception)
            {
                NorsaTec.ErrorLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Opens the script editor for DisplayFormat.
        /// </summary>
        private void fnDisplayFormat_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.DisplayFormat, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// OverrideDisplayField has only this button and a label on the page, and no value editor,
        /// so a script is the only way to set it here.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e)
        {
            ITInputListbox iTInputListbox = _Element as ITInputListbox;
            if (iTInputListbox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(iTInputListbox.OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Disposes the components container, and ilFunction with it, before the base class
        /// disposes the controls.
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
        /// Builds two group boxes: one for the validation file, the field choices and the
        /// unique-only check, and one for the display format and override. It also attaches the
        /// change, click and Load handlers. Because the change handlers are attached here, they
        /// also fire when UpdateStatus later sets values, which is why each one checks
        /// _bFormLoading.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxDataValidation));
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            fnOverrideDisplay = new PropertyScriptToolTipButton();
            ilFunction = new System.Windows.Forms.ImageList(components);
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            fnDisplayFormat = new PropertyScriptToolTipButton();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            cbDisplayFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            grpValidationFile = new DevExpress.XtraEditors.GroupControl();
            fnUniqueOnly = new PropertyScriptToolTipButton();
            chkUniqueOnly = new DevExpress.XtraEditors.CheckEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            fnDisplayField = new PropertyScriptToolTipButton();
            cbDisplayField = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            fnItemDataField = new PropertyScriptToolTipButton();
            cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            fnValidationFile = new PropertyScriptToolTipButton();
            cbValidationFile = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            cbDisplayFormat.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpValidationFile).BeginInit();
            grpValidationFile.SuspendLayout();
            chkUniqueOnly.Properties.BeginInit();
            cbDisplayField.Properties.BeginInit();
            cbItemDataField.Properties.BeginInit();
            cbValidationFile.Properties.BeginInit();
            SuspendLayout();
            groupControl1.Controls.Add(fnOverrideDisplay);
            groupControl1.Controls.Add(labelControl7);
            groupControl1.Controls.Add(fnDisplayFormat);
            groupControl1.Controls.Add(labelControl6);
            groupControl1.Controls.Add(cbDisplayFormat);
            groupControl1.Location = new System.Drawing.Point(3, 145);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(344, 86);
            groupControl1.TabIndex = 13;
            groupControl1.Text = "Display Format";
            fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnOverrideDisplay.ImageIndex = 0;
            fnOverrideDisplay.ImageList = ilFunction;
            fnOverrideDisplay.Location = new System.Drawing.Point(304, 52);
            fnOverrideDisplay.Name = "fnOverrideDisplay";
            fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
            fnOverrideDisplay.TabIndex = 44;
            fnOverrideDisplay.TabStop = false;
            fnOverrideDisplay.Click += new System.EventHandler(fnOverrideDisplay_Click);
            ilFunction.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("ilFunction.ImageStream");
            ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            labelControl7.Location = new System.Drawing.Point(179, 56);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(108, 13);
            labelControl7.TabIndex = 43;
            labelControl7.Text = "Override Display Field:";
            fnDisplayFormat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnDisplayFormat.ImageIndex = 0;
            fnDisplayFormat.ImageList = ilFunction;
            fnDisplayFormat.Location = new System.Drawing.Point(304, 26);
            fnDisplayFormat.Name = "fnDisplayFormat";
            fnDisplayFormat.Size = new System.Drawing.Size(22, 20);
            fnDisplayFormat.TabIndex = 42;
            fnDisplayFormat.TabStop = false;
            fnDisplayFormat.Click += new System.EventHandler(fnDisplayFormat_Click);
            labelControl6.Location = new System.Drawing.Point(15, 29);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(75, 13);
            labelControl6.TabIndex = 37;
            labelControl6.Text = "Display Format:";
            cbDisplayFormat.Location = new System.Drawing.Point(111, 26);
            cbDisplayFormat.Name = "cbDisplayFormat";
            cbDisplayFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cbDisplayFormat.Size = new System.Drawing.Size(176, 20);
            cbDisplayFormat.TabIndex = 36;
            cbDisplayFormat.SelectedIndexChanged += new System.EventHandler(cbDisplayFormat_SelectedIndexChanged);
            grpValidationFile.Controls.Add(fnUniqueOnly);
            grpValidationFile.Controls.Add(chkUniqueOnly);
            grpValidationFile.Controls.Add(labelControl5);
            grpValidationFile.Controls.Add(fnDisplayField);
            grpValidationFile.Controls.Add(cbDisplayField);
            grpValidationFile.Controls.Add(labelControl3);
            grpValidationFile.Controls.Add(fnItemDataField);
            grpValidationFile.Controls.Add(cbItemDataField);
            grpValidationFile.Controls.Add(labelControl2);
            grpValidationFile.Controls.Add(fnValidationFile);
            grpValidationFile.Controls.Add(cbValidationFile);
            grpValidationFile.Controls.Add(labelControl1);
            grpValidationFile.Location = new System.Drawing.Point(3, 3);
            grpValidationFile.Name = "grpValidationFile";
            grpValidationFile.Size = new System.Drawing.Size(344, 136);
            grpValidationFile.TabIndex = 12;
            grpValidationFile.Text = "Validation File";
            fnUniqueOnly.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnUniqueOnly.ImageIndex = 0;
            fnUniqueOnly.ImageList = ilFunction;
            fnUniqueOnly.Location = new System.Drawing.Point(304, 109);
            fnUniqueOnly.Name = "fnUniqueOnly";
            fnUniqueOnly.Size = new System.Drawing.Size(22, 20);
            fnUniqueOnly.TabIndex = 44;
            fnUniqueOnly.TabStop = false;
            fnUniqueOnly.Click += new System.EventHandler(fnUniqueOnly_Click);
            chkUniqueOnly.Location = new System.Drawing.Point(109, 110);
            chkUniqueOnly.Name = "chkUniqueOnly";
            chkUniqueOnly.Properties.Caption = "";
            chkUniqueOnly.Size = new System.Drawing.Size(26, 19);
            chkUniqueOnly.TabIndex = 43;
            chkUniqueOnly.CheckedChanged += new System.EventHandler(chkUniqueOnly_CheckedChanged);
            labelControl5.Location = new System.Drawing.Point(15, 113);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(88, 13);
            labelControl5.TabIndex = 42;
            labelControl5.Text = "Unique Data Only:";
            fnDisplayField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnDisplayField.ImageIndex = 0;
            fnDisplayField.ImageList = ilFunction;
            fnDisplayField.Location = new System.Drawing.Point(304, 84);
            fnDisplayField.Name = "fnDisplayField";
            fnDisplayField.Size = new System.Drawing.Size(22, 20);
            fnDisplayField.TabIndex = 41;
            fnDisplayField.TabStop = false;
            fnDisplayField.Click += new System.EventHandler(fnDisplayField_Click);
            cbDisplayField.Location = new System.Drawing.Point(111, 84);
            cbDisplayField.Name = "cbDisplayField";
            cbDisplayField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cbDisplayField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbDisplayField.Size = new System.Drawing.Size(176, 20);
            cbDisplayField.TabIndex = 40;
            cbDisplayField.SelectedIndexChanged += new System.EventHandler(cbDisplayField_SelectedIndexChanged);
            labelControl3.Location = new System.Drawing.Point(15, 87);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(80, 13);
            labelControl3.TabIndex = 39;
            labelControl3.Text = "Field for Display:";
            fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnItemDataField.ImageIndex = 0;
            fnItemDataField.ImageList = ilFunction;
            fnItemDataField.Location = new System.Drawing.Point(304, 58);
            fnItemDataField.Name = "fnItemDataField";
            fnItemDataField.Size = new System.Drawing.Size(22, 20);
            fnItemDataField.TabIndex = 38;
            fnItemDataField.TabStop = false;
            fnItemDataField.Click += new System.EventHandler(fnItemDataField_Click);
            cbItemDataField.Location = new System.Drawing.Point(111, 58);
            cbItemDataField.Name = "cbItemDataField";
            cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbItemDataField.Size = new System.Drawing.Size(176, 20);
            cbItemDataField.TabIndex = 37;
            cbItemDataField.SelectedIndexChanged += new System.EventHandler(cbItemDataField_SelectedIndexChanged);
            labelControl2.Location = new System.Drawing.Point(15, 61);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(69, 13);
            labelControl2.TabIndex = 36;
            labelControl2.Text = "Field for Data:";
            fnValidationFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnValidationFile.ImageIndex = 0;
            fnValidationFile.ImageList = ilFunction;
            fnValidationFile.Location = new System.Drawing.Point(304, 32);
            fnValidationFile.Name = "fnValidationFile";
            fnValidationFile.Size = new System.Drawing.Size(22, 20);
            fnValidationFile.TabIndex = 35;
            fnValidationFile.TabStop = false;
            fnValidationFile.Click += new System.EventHandler(fnValidationFile_Click);
            cbValidationFile.Location = new System.Drawing.Point(111, 32);
            cbValidationFile.Name = "cbValidationFile";
            cbValidationFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cbValidationFile.Properties.Sorted = true;
            cbValidationFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbValidationFile.Size = new System.Drawing.Size(176, 20);
            cbValidationFile.TabIndex = 34;
            cbValidationFile.SelectedIndexChanged += new System.EventHandler(cbValidationFile_SelectedIndexChanged);
            labelControl1.Location = new System.Drawing.Point(15, 35);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(53, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "File to use:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(groupControl1);
            base.Controls.Add(grpValidationFile);
            base.Name = "ucInputListboxDataValidation";
            base.Size = new System.Drawing.Size(353, 236);
            Load += new System.EventHandler(ucInputListboxDataValidation_Load);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            cbDisplayFormat.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)grpValidationFile).EndInit();
            grpValidationFile.ResumeLayout(false);
            grpValidationFile.PerformLayout();
            chkUniqueOnly.Properties.EndInit();
            cbDisplayField.Properties.EndInit();
            cbItemDataField.Properties.EndInit();
            cbValidationFile.Properties.EndInit();
            ResumeLayout(false);
        }
    }
}
