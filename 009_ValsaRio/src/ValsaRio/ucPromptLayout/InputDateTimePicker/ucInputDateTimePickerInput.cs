/*
 * A DevExpress panel that edits the design-time settings of a date-time picker input element:
 * default mode, default response, validate-on-lose-focus, and the maximum and minimum dates. The
 * host calls Initialize to bind the element. The Load event then fills the mode list and calls
 * UpdateStatus, which copies each property's DesignValue into its editor. When the user changes an
 * editor, its handler records an undo entry through GlobalCore.MainForm, writes the new value back
 * to the element and raises the change flag. Each fn button instead opens a script editor for its
 * property. The shared _bFormLoading flag keeps those handlers quiet while the code itself is
 * filling the editors.
 */
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputDateTimePicker
{
    public class ucInputDateTimePickerInput : XtraUserControl
    {

        #region "Declarations"

        /// <summary>
        /// The element being edited. Every handler casts it to ITInputDateTimePicker and does
        /// nothing if the cast fails, so edits are dropped until Initialize supplies a matching
        /// element.
        /// </summary>
        private ITElement _Element = null;                                                   // Element
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While true, the change handlers return at once. Programmatic assignments to the editors
        /// therefore don't record undo steps or mark the document as changed.
        /// </summary>
        private bool _bFormLoading = false;

        #endregion // "Declarations"

        #region "Global Form Events"

        public ucInputDateTimePickerInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the element and shares one tooltip controller among three fn buttons. It then
        /// passes each matching property to its button through SetProperty. If the element isn't a
        /// date-time picker input, only the fields and tooltips are set.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnValidateOnLoseFocus.ToolTipController = TTC;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                // Update Fn buttons
                fnDefaultMode.SetProperty(Input.DefaultMode);
                fnDefaultResponse.SetProperty(Input.DefaultResponse);
                fnValidateOnLoseFocus.SetProperty(Input.ValidateOnLoseFocus);
            }
        }

        /// <summary>
        /// The flag is raised before the combo is filled and synced, because adding items or
        /// assigning values can fire SelectedIndexChanged. AddEnum fills the combo from the
        /// DefaultModes enum, so its items carry enum values that the mode handler later casts
        /// back.
        /// </summary>
        private void ucInputDateTimePickerInput_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Pushes the element's design values into the editors and function-button images. The
        /// flag's previous value is saved and restored in finally rather than cleared. A call from
        /// Load, where the flag is already true, therefore leaves it true, and an exception can't
        /// leave the handlers muted.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            try
            {
            if (Input != null)
            {
                // Update Fn buttons
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Input.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Input.DefaultResponse);
                fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Input.ValidateOnLoseFocus);

                // Set controls
                cbDefaultMode.EditValue = Input.DefaultMode.DesignValue;
                tbDefaultResponse.EditValue = Input.DefaultResponse.DesignValue;
                chkValidateOnLoseFocus.Checked = Input.ValidateOnLoseFocus.DesignValue;
                // Load Min Date
                if (!string.IsNullOrWhiteSpace(Input.MinDate.DesignValue))
                {
                    var DateFlds = Input.MinDate.DesignValue.Split('-');
                    if (DateFlds.Length == 3)
                    {
                        DateTime Dt = new DateTime(GlobalHelpers.SafeInt(DateFlds[0]), GlobalHelpers.SafeInt(DateFlds[1]), 
                            GlobalHelpers.SafeInt(DateFlds[2]));
                        deMinDate.EditValue = Dt;
                    }
                    else deMinDate.EditValue = null;
                }
                else deMinDate.EditValue = null;

                // Load Max Date
                if (!string.IsNullOrWhiteSpace(Input.MaxDate.DesignValue))
                {
                    var DateFlds = Input.MaxDate.DesignValue.Split('-');
                    if (DateFlds.Length == 3)
                    {
                        DateTime Dt = new DateTime(GlobalHelpers.SafeInt(DateFlds[0]), GlobalHelpers.SafeInt(DateFlds[1]), 
                            GlobalHelpers.SafeInt(DateFlds[2]));
                        deMaxDate.EditValue = Dt;
                    }
                    else deMaxDate.EditValue = null;
                }
                else deMaxDate.EditValue = null;
            }
            }
            finally
            {
                _bFormLoading = bWasLoading;
            }

            bool bLocked = false;
            cbDefaultMode.Enabled = !bLocked;
            tbDefaultResponse.Enabled = !bLocked;
            chkValidateOnLoseFocus.Enabled = !bLocked;
            deMaxDate.Enabled = !bLocked;
            deMinDate.Enabled = !bLocked;
        }

        #endregion // "Global Form Events"

        #region "Control Events"

        /// <summary>
        /// Follows the pattern shared by every change handler. Undo is recorded with the old
        /// DesignValue before the assignment, so the undo entry holds both values. The change flag
        /// is set only after the element is updated.
        /// </summary>
        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Input.DefaultMode,
                        Input.DefaultMode.DesignValue, (ITInput.DefaultModes)cbDefaultMode.EditValue);
                }
                Input.DefaultMode.DesignValue = (ITInput.DefaultModes)cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens a script editor for DefaultMode in the script language named here. The loading
        /// flag isn't checked, since this runs only on a click.
        /// </summary>
        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(Input.DefaultMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// The stored value is the editor's Text rather than its EditValue, so the property always
        /// receives a string.
        /// </summary>
        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Input.DefaultResponse,
                        Input.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                }
                Input.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(Input.DefaultResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the check state straight into the boolean property, with the same undo and
        /// change-flag steps as the other editors.
        /// </summary>
        private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Input.ValidateOnLoseFocus,
                        Input.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
                }
                Input.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for ValidateOnLoseFocus.
        /// </summary>
        private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(Input.ValidateOnLoseFocus, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Keeps the two date editors consistent. A chosen maximum becomes deMinDate's upper bound,
        /// so the minimum can't be set later than it, and clearing the maximum lifts that bound to
        /// DateTime.MaxValue. The property stores "yyyy-MM-dd" text, or an empty string when the
        /// editor is cleared.
        /// </summary>
        private void deMaxDate_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                string sValue = "";
                if (deMaxDate.EditValue == null)
                {
                    deMinDate.Properties.MaxValue = DateTime.MaxValue;
                }
                else
                {
                    deMinDate.Properties.MaxValue = deMaxDate.DateTime;
                    sValue = deMaxDate.DateTime.ToString("yyyy-MM-dd");
                }
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Input.MaxDate,
                        Input.MaxDate.DesignValue, sValue);
                }
                Input.MaxDate.DesignValue = sValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for MaxDate. This button isn't given the tooltip controller or
        /// SetProperty call in Initialize.
        /// </summary>
        private void fnMaxDate_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(Input.MaxDate, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Mirror of the max-date handler. A chosen minimum becomes deMaxDate's lower bound, and
        /// clearing it resets that bound to DateTime.MinValue.
        /// </summary>
        private void deMinDate_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                string sValue = "";
                if (deMinDate.EditValue == null)
                {
                    deMaxDate.Properties.MinValue = DateTime.MinValue;
                }
                else
                {
                    deMaxDate.Properties.MinValue = deMinDate.DateTime;
                    sValue = deMinDate.DateTime.ToString("yyyy-MM-dd");
                }
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Input.MinDate,
                        Input.MinDate.DesignValue, sValue);
                }
                Input.MinDate.DesignValue = sValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for MinDate.
        /// </summary>
        private void fnMinDate_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker Input = _Element as ITInputDateTimePicker;
            if (Input != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(Input.MinDate, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        #endregion // "Control Events"

        /// <summary>
        /// Disposes the designer's component container, which owns ilFunction, before the base
        /// control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;

        /// <summary>
        /// Builds three stacked groups: Response Defaults at the top, Process Validations below it,
        /// and the Max / Min Dates group at the bottom. Every event handler in the class is wired
        /// here, along with the Load event. Each fn button starts on image 0 of ilFunction until
        /// UpdateStatus sets its index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDateTimePickerInput));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.deMinDate = new DevExpress.XtraEditors.DateEdit();
            this.deMaxDate = new DevExpress.XtraEditors.DateEdit();
            this.fnMinDate = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnMaxDate = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkValidateOnLoseFocus = new DevExpress.XtraEditors.CheckEdit();
            this.fnValidateOnLoseFocus = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnDefaultResponse = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnDefaultMode = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deMinDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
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
            this.groupControl1.Controls.Add(this.deMinDate);
            this.groupControl1.Controls.Add(this.deMaxDate);
            this.groupControl1.Controls.Add(this.fnMinDate);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnMaxDate);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 159);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(342, 86);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "Max / Min Dates";
            // 
            // deMinDate
            // 
            this.deMinDate.EditValue = null;
            this.deMinDate.Location = new System.Drawing.Point(146, 53);
            this.deMinDate.Name = "deMinDate";
            this.deMinDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMinDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMinDate.Size = new System.Drawing.Size(100, 20);
            this.deMinDate.TabIndex = 50;
            this.deMinDate.EditValueChanged += new System.EventHandler(this.deMinDate_EditValueChanged);
            // 
            // deMaxDate
            // 
            this.deMaxDate.EditValue = null;
            this.deMaxDate.Location = new System.Drawing.Point(146, 27);
            this.deMaxDate.Name = "deMaxDate";
            this.deMaxDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMaxDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMaxDate.Size = new System.Drawing.Size(100, 20);
            this.deMaxDate.TabIndex = 49;
            this.deMaxDate.EditValueChanged += new System.EventHandler(this.deMaxDate_EditValueChanged);
            // 
            // fnMinDate
            // 
            this.fnMinDate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMinDate.ImageIndex = 0;
            this.fnMinDate.ImageList = this.ilFunction;
            this.fnMinDate.Location = new System.Drawing.Point(315, 53);
            this.fnMinDate.Name = "fnMinDate";
            this.fnMinDate.Size = new System.Drawing.Size(22, 20);
            this.fnMinDate.TabIndex = 48;
            this.fnMinDate.TabStop = false;
            this.fnMinDate.Click += new System.EventHandler(this.fnMinDate_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 13);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "Minimum Allowed Date:";
            // 
            // fnMaxDate
            // 
            this.fnMaxDate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMaxDate.ImageIndex = 0;
            this.fnMaxDate.ImageList = this.ilFunction;
            this.fnMaxDate.Location = new System.Drawing.Point(315, 27);
            this.fnMaxDate.Name = "fnMaxDate";
            this.fnMaxDate.Size = new System.Drawing.Size(22, 20);
            this.fnMaxDate.TabIndex = 46;
            this.fnMaxDate.TabStop = false;
            this.fnMaxDate.Click += new System.EventHandler(this.fnMaxDate_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(114, 13);
            this.labelControl1.TabIndex = 45;
            this.labelControl1.Text = "Maximum Allowed Date:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.chkValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.fnValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Location = new System.Drawing.Point(3, 93);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 60);
            this.groupControl4.TabIndex = 11;
            this.groupControl4.Text = "Process Validations";
            // 
            // chkValidateOnLoseFocus
            // 
            this.chkValidateOnLoseFocus.Location = new System.Drawing.Point(146, 27);
            this.chkValidateOnLoseFocus.Name = "chkValidateOnLoseFocus";
            this.chkValidateOnLoseFocus.Properties.Caption = "";
            this.chkValidateOnLoseFocus.Size = new System.Drawing.Size(24, 19);
            this.chkValidateOnLoseFocus.TabIndex = 47;
            this.chkValidateOnLoseFocus.CheckedChanged += new System.EventHandler(this.chkValidateOnLoseFocus_CheckedChanged);
            // 
            // fnValidateOnLoseFocus
            // 
            this.fnValidateOnLoseFocus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnValidateOnLoseFocus.ImageIndex = 0;
            this.fnValidateOnLoseFocus.ImageList = this.ilFunction;
            this.fnValidateOnLoseFocus.Location = new System.Drawing.Point(315, 27);
            this.fnValidateOnLoseFocus.Name = "fnValidateOnLoseFocus";
            this.fnValidateOnLoseFocus.Size = new System.Drawing.Size(22, 20);
            this.fnValidateOnLoseFocus.TabIndex = 46;
            this.fnValidateOnLoseFocus.TabStop = false;
            this.fnValidateOnLoseFocus.Click += new System.EventHandler(this.fnValidateOnLoseFocus_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 30);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(135, 13);
            this.labelControl9.TabIndex = 45;
            this.labelControl9.Text = "Validate when Losing Focus:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.fnDefaultResponse);
            this.groupControl2.Controls.Add(this.tbDefaultResponse);
            this.groupControl2.Controls.Add(this.fnDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 84);
            this.groupControl2.TabIndex = 10;
            this.groupControl2.Text = "Response Defaults";
            // 
            // cbDefaultMode
            // 
            this.cbDefaultMode.Location = new System.Drawing.Point(146, 27);
            this.cbDefaultMode.Name = "cbDefaultMode";
            this.cbDefaultMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultMode.Size = new System.Drawing.Size(163, 20);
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
            // tbDefaultResponse
            // 
            this.tbDefaultResponse.Location = new System.Drawing.Point(146, 53);
            this.tbDefaultResponse.Name = "tbDefaultResponse";
            this.tbDefaultResponse.Size = new System.Drawing.Size(163, 20);
            this.tbDefaultResponse.TabIndex = 33;
            this.tbDefaultResponse.EditValueChanged += new System.EventHandler(this.tbDefaultResponse_EditValueChanged);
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
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Default Mode:";
            // 
            // ucInputDateTimePickerInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Name = "ucInputDateTimePickerInput";
            this.Size = new System.Drawing.Size(352, 252);
            this.Load += new System.EventHandler(this.ucInputDateTimePickerInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deMinDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls. Each fn button sits beside the editor for the same property
        /// and shares the ilFunction image list.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DateEdit deMinDate;
        private DevExpress.XtraEditors.DateEdit deMaxDate;
        private PropertyScriptToolTipButton fnMinDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnMaxDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkValidateOnLoseFocus;
        private PropertyScriptToolTipButton fnValidateOnLoseFocus;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private DevExpress.XtraEditors.TextEdit tbDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
