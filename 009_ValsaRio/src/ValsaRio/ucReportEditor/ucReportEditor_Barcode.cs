/*
 * Shows and edits the settings of one report barcode object. The two-argument constructor supplies
 * the report and object, and Initialize binds each function button to its property. Load fills the
 * symbology, ratio and variable lists and copies the object's design values into the controls,
 * with _bFormLoading set so the change handlers do not write back. Each later user edit goes
 * through ChangeProperty, which records an undo step, stores the design value, sets the change
 * flag and redraws. UpdateStatus refreshes the function button images and the Relative To list,
 * and locks most editors while the simulator runs.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using EvneNex;
using static EvneNex.ITGlobalEnums;
using EvneNex.Reports;
using ValsaRio.ucPromptLayout;
using static NorsaTec.ErrorLogging;

namespace ValsaRio.ucReportEditor
{
    /// <summary>
    /// Settings of a report barcode: the data it encodes (fixed text or a collected field), its
    /// symbology, bar width and wide-to-narrow ratio, whether it is hidden and the table it is
    /// placed relative to.
    /// </summary>
    internal class ucReportEditor_Barcode : ucReportEditor_Base
    {
        /// <summary>
        /// Owns the image list and tooltip controller, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rbDataType;
        private DevExpress.XtraEditors.LabelControl lbFixedText;
        private DevExpress.XtraEditors.TextEdit tbFixedText;
        private PropertyScriptToolTipButton fnFixedText;
        private DevExpress.XtraEditors.LabelControl lbVariable;
        private DevExpress.XtraEditors.ComboBoxEdit cbVariable;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbSymbology;
        private PropertyScriptToolTipButton fnSymbology;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinBarWidth;
        private PropertyScriptToolTipButton fnBarWidth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbRatio;
        private PropertyScriptToolTipButton fnRatio;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbRelativeTo;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;

        public ucReportEditor_Barcode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report supplies the tables for Relative To; the object is read as
        /// ITReportObject_Barcode, and most handlers do nothing when that cast fails.
        /// </summary>
        public ucReportEditor_Barcode(ITReport Report, ITReportObject Obj)
        {
            InitializeComponent();

            _object = Obj;

            _report = Report;
        }

        public override void Initialize(frmReportEditor frmParent)
        {
            _ParentForm = frmParent;

            _bFormLoading = true;

            try
            {
                ITReportObject_Barcode obj = _object as ITReportObject_Barcode;

                if (obj != null)
                {
                    // SetProperty binds each button to its property so its image and tooltip can
                    // describe it; the flag is set while binding.
                    fnFixedText.SetProperty(obj.FixedText);
                    fnSymbology.SetProperty(obj.Symbology);
                    fnBarWidth.SetProperty(obj.BarWidth);
                    fnRatio.SetProperty(obj.Ratio);
                    fnHidden.SetProperty(obj.ObjectHidden);
                }
            }
            catch (Exception Ex)
            {
                // A failure is logged, and the flag is still cleared below.
                LogException(Ex);
            }

            _bFormLoading = false;
        }

        private void ucReportEditor_Barcode_Load(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;

            if (obj != null)
            {
                _bFormLoading = true;

                // AddEnum fills the image combos with the enum values, so EditValue holds the enum
                // value that the handlers cast back.
                cbSymbology.Properties.Items.AddEnum(typeof(ITReportObject_Barcode.Symbologies));
                cbRatio.Properties.Items.AddEnum(typeof(ITReportObject_Barcode.WideNarrowRatio));

                // Only dotted field names are offered, each wrapped in $ signs, as for report text.
                foreach (string field in GlobalCore.Program.ClientGetSaveFieldList())
                {
                    if (field.IndexOf('.') >= 0)
                    {
                        // For example, "Order.Total" is offered as "$Order.Total$".
                        cbVariable.Properties.Items.Add("$" + field + "$");
                    }
                }

                // Setting the radio value fires rbDataType_SelectedIndexChanged, which updates the
                // labels but writes nothing while the flag is set.
                rbDataType.EditValue = (obj.UseFixedText.DesignValue ? "F" : "V");
                tbFixedText.Text = obj.FixedText.DesignValue;
                cbVariable.Text = obj.VariableField.DesignValue;
                cbSymbology.EditValue = obj.Symbology.DesignValue;
                spinBarWidth.Value = obj.BarWidth.DesignValue;
                cbRatio.EditValue = obj.Ratio.DesignValue;
                chkHidden.Checked = obj.ObjectHidden.DesignValue;

                _bFormLoading = false;

                // Called after the flag drops, so the labels match the stored choice even if no
                // selection event fired.
                ShowDataType();
            }

            // Runs whether or not the object is a barcode, so the Relative To list and the enabled
            // states are set up in both cases.
            UpdateStatus();
        }

        public override void UpdateStatus()
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;

            if (obj != null)
            {
                // GlobalCore picks the image for each property from the two images in ilFunction.
                fnFixedText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.FixedText);
                fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.Symbology);
                fnBarWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.BarWidth);
                fnRatio.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.Ratio);
                fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.ObjectHidden);
            }

            FillRelativeCombo();

            // While the simulator runs, the barcode's own settings are locked.
            bool bIsSimulatorActive = (GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive());

            // Only these six editors are locked; chkHidden, cbRelativeTo and the function buttons
            // stay enabled.
            rbDataType.Enabled = !bIsSimulatorActive;
            tbFixedText.Enabled = !bIsSimulatorActive;
            cbVariable.Enabled = !bIsSimulatorActive;
            cbSymbology.Enabled = !bIsSimulatorActive;
            spinBarWidth.Enabled = !bIsSimulatorActive;
            cbRatio.Enabled = !bIsSimulatorActive;
        }

        /// <summary>
        /// Rebuilds Relative To from the report's table objects, with a blank first entry that
        /// stores an empty name.
        /// </summary>
        private void FillRelativeCombo()
        {
            _bFormLoading = true;

            cbRelativeTo.Properties.Items.Clear();
            cbRelativeTo.Properties.Items.Add("");

            for (int ndx = 0; ndx < _report.listReportObjects.Count; ndx++)
            {
                ITReportObject_Table obj = _report.listReportObjects.GetObjectAt(ndx) as ITReportObject_Table;

                if (obj != null)
                {
                    string strName = obj.TableName.DesignValue;

                    // Two tables with the same name appear once.
                    if (!cbRelativeTo.Properties.Items.Contains(strName))
                    {
                        cbRelativeTo.Properties.Items.Add(strName);
                    }
                }
            }

            // The stored name is selected while the flag is set, so the selection is not recorded
            // as a change.
            cbRelativeTo.SelectedItem = _object.RelativeTo.DesignValue;

            _bFormLoading = false;
        }

        /// <summary>
        /// "F" encodes the fixed text; "V" encodes a collected field, with the text kept as a sample.
        /// </summary>
        private void ShowDataType()
        {
            // SafeString turns the edit value into a string for the comparison; any value other
            // than "F" shows the variable controls.
            bool bFixed = NorsaTec.GlobalHelpers.SafeString(rbDataType.EditValue) == "F";
            lbFixedText.Text = bFixed ? "Fixed Text:" : "Sample Text:";
            lbVariable.Visible = !bFixed;
            cbVariable.Visible = !bFixed;
        }

        /// <summary>
        /// Records the undo step, stores the value and redraws the report.
        /// </summary>
        private void ChangeProperty<T>(ITPropertyType<T> prop, T value)
        {
            if (GlobalCore.MainForm != null)
            {
                // The old value is recorded before it is overwritten; after the assignment,
                // prop.DesignValue would already hold the new value.
                GlobalCore.MainForm.RecordUndoProperty(prop, prop.DesignValue, value);
            }

            prop.DesignValue = value;

            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetChangeFlag();
            }

            if (_ParentForm != null)
            {
                // The redraw lets the report view show the new setting.
                _ParentForm.ForceRedraw();
            }
        }

        /// <summary>
        /// Opens the script editor for the property with DRAVEVEXScriptLanguage; without a main
        /// form, nothing happens.
        /// </summary>
        private void OpenScript(ITProperty prop)
        {
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(prop, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void rbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The labels follow the choice even while loading; only the write to UseFixedText
            // waits for the flag.
            ShowDataType();

            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null)
            {
                ChangeProperty(obj.UseFixedText, NorsaTec.GlobalHelpers.SafeString(rbDataType.EditValue) == "F");
            }
        }

        private void tbFixedText_EditValueChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null)
            {
                ChangeProperty(obj.FixedText, tbFixedText.Text);
            }
        }

        private void cbVariable_TextChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null)
            {
                ChangeProperty(obj.VariableField, cbVariable.Text);
            }
        }

        private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            // EditValue is checked for null before the unboxing cast, which would throw on null.
            if (!_bFormLoading && obj != null && cbSymbology.EditValue != null)
            {
                ChangeProperty(obj.Symbology, (ITReportObject_Barcode.Symbologies)cbSymbology.EditValue);
            }
        }

        private void spinBarWidth_EditValueChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null)
            {
                // The spin accepts whole numbers from 1 to 20, so the cast drops no fraction.
                ChangeProperty(obj.BarWidth, (int)spinBarWidth.Value);
            }
        }

        private void cbRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null && cbRatio.EditValue != null)
            {
                ChangeProperty(obj.Ratio, (ITReportObject_Barcode.WideNarrowRatio)cbRatio.EditValue);
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (!_bFormLoading && obj != null)
            {
                ChangeProperty(obj.ObjectHidden, chkHidden.Checked);
            }
        }

        private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading && _object != null)
            {
                // The text is stored, so choosing the blank entry stores an empty name.
                ChangeProperty(_object.RelativeTo, cbRelativeTo.Text);
            }
        }

        private void fnFixedText_Click(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (obj != null) OpenScript(obj.FixedText);
        }

        private void fnSymbology_Click(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (obj != null) OpenScript(obj.Symbology);
        }

        private void fnBarWidth_Click(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (obj != null) OpenScript(obj.BarWidth);
        }

        private void fnRatio_Click(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (obj != null) OpenScript(obj.Ratio);
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITReportObject_Barcode obj = _object as ITReportObject_Barcode;
            if (obj != null) OpenScript(obj.ObjectHidden);
        }

        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only function buttons get a custom tooltip; other controls are left to the default
            // behavior.
            PropertyScriptToolTipButton ctrl = e.SelectedObject as PropertyScriptToolTipButton;

            if (ctrl != null)
            {
                SuperToolTip supa = ctrl.GetToolTip();

                if (supa == null)
                {
                    // A button with no tooltip suppresses it instead of showing an empty one.
                    e.Show = false;
                    return;
                }
                else
                {
                    e.SuperTip = supa;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the button at x 159 with width 22, so it ends at 181 inside the 184-wide groups,
        /// anchored top-right so it stays at the right edge; it reads ilFunction and tooltipCtrl,
        /// so both must exist first.
        /// </summary>
        private PropertyScriptToolTipButton NewFunctionButton(string strName, int iTop, EventHandler click)
        {
            PropertyScriptToolTipButton fn = new PropertyScriptToolTipButton();
            fn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fn.ImageIndex = 0;
            fn.ImageList = ilFunction;
            fn.Location = new System.Drawing.Point(159, iTop);
            fn.Name = strName;
            fn.Size = new System.Drawing.Size(22, 20);
            fn.TabStop = false;
            fn.ToolTipController = tooltipCtrl;
            fn.Click += click;
            return fn;
        }

        /// <summary>
        /// Labels sit at x 5, 3 pixels below the matching editor top: label 85 beside editor 82.
        /// </summary>
        private static DevExpress.XtraEditors.LabelControl NewLabel(string strName, string strText, int iTop)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Location = new System.Drawing.Point(5, iTop);
            label.Name = strName;
            label.Text = strText;
            return label;
        }

        /// <summary>
        /// ilFunction and tooltipCtrl are created before any NewFunctionButton call because that
        /// helper reads both; the labels and buttons are then made through the helpers within each
        /// group's layout section.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportEditor_Barcode));
            ilFunction = new System.Windows.Forms.ImageList(components);
            tooltipCtrl = new DevExpress.Utils.ToolTipController(components);
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            rbDataType = new DevExpress.XtraEditors.RadioGroup();
            tbFixedText = new DevExpress.XtraEditors.TextEdit();
            cbVariable = new DevExpress.XtraEditors.ComboBoxEdit();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            cbSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            spinBarWidth = new DevExpress.XtraEditors.SpinEdit();
            cbRatio = new DevExpress.XtraEditors.ImageComboBoxEdit();
            chkHidden = new DevExpress.XtraEditors.CheckEdit();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            cbRelativeTo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(rbDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFixedText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbVariable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinBarWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).BeginInit();
            SuspendLayout();
            // 
            // ilFunction
            // 
            ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // tooltipCtrl
            // 
            tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(tooltipCtrl_BeforeShow);
            // 
            // groupControl1
            // 
            lbFixedText = NewLabel("lbFixedText", "Fixed Text:", 85);
            fnFixedText = NewFunctionButton("fnFixedText", 82, fnFixedText_Click);
            lbVariable = NewLabel("lbVariable", "Variable:", 110);
            groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl1.Controls.Add(rbDataType);
            groupControl1.Controls.Add(lbFixedText);
            groupControl1.Controls.Add(tbFixedText);
            groupControl1.Controls.Add(fnFixedText);
            groupControl1.Controls.Add(lbVariable);
            groupControl1.Controls.Add(cbVariable);
            groupControl1.Location = new System.Drawing.Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(184, 136);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Data";
            // 
            // rbDataType
            // 
            rbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            rbDataType.Location = new System.Drawing.Point(5, 24);
            rbDataType.Name = "rbDataType";
            rbDataType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "Fixed Text"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("V", "Variable Field")});
            rbDataType.Size = new System.Drawing.Size(174, 54);
            rbDataType.TabIndex = 0;
            rbDataType.SelectedIndexChanged += new System.EventHandler(rbDataType_SelectedIndexChanged);
            // 
            // tbFixedText
            // 
            tbFixedText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            tbFixedText.Location = new System.Drawing.Point(74, 82);
            tbFixedText.Name = "tbFixedText";
            tbFixedText.Size = new System.Drawing.Size(85, 20);
            tbFixedText.TabIndex = 1;
            tbFixedText.EditValueChanged += new System.EventHandler(tbFixedText_EditValueChanged);
            // 
            // cbVariable
            // 
            cbVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbVariable.Location = new System.Drawing.Point(74, 107);
            cbVariable.Name = "cbVariable";
            cbVariable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbVariable.Size = new System.Drawing.Size(107, 20);
            cbVariable.TabIndex = 2;
            cbVariable.TextChanged += new System.EventHandler(cbVariable_TextChanged);
            // 
            // groupControl2
            // 
            labelControl1 = NewLabel("labelControl1", "Symbology:", 27);
            fnSymbology = NewFunctionButton("fnSymbology", 24, fnSymbology_Click);
            labelControl2 = NewLabel("labelControl2", "Bar Width:", 52);
            fnBarWidth = NewFunctionButton("fnBarWidth", 49, fnBarWidth_Click);
            labelControl3 = NewLabel("labelControl3", "Ratio:", 77);
            fnRatio = NewFunctionButton("fnRatio", 74, fnRatio_Click);
            labelControl5 = NewLabel("labelControl5", "Hidden:", 102);
            fnHidden = NewFunctionButton("fnHidden", 99, fnHidden_Click);
            groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl2.Controls.Add(labelControl1);
            groupControl2.Controls.Add(cbSymbology);
            groupControl2.Controls.Add(fnSymbology);
            groupControl2.Controls.Add(labelControl2);
            groupControl2.Controls.Add(spinBarWidth);
            groupControl2.Controls.Add(fnBarWidth);
            groupControl2.Controls.Add(labelControl3);
            groupControl2.Controls.Add(cbRatio);
            groupControl2.Controls.Add(fnRatio);
            groupControl2.Controls.Add(labelControl5);
            groupControl2.Controls.Add(chkHidden);
            groupControl2.Controls.Add(fnHidden);
            groupControl2.Location = new System.Drawing.Point(3, 145);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(184, 127);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "Barcode";
            // 
            // cbSymbology
            // 
            cbSymbology.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbSymbology.Location = new System.Drawing.Point(74, 24);
            cbSymbology.Name = "cbSymbology";
            cbSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbSymbology.Size = new System.Drawing.Size(85, 20);
            cbSymbology.TabIndex = 0;
            cbSymbology.SelectedIndexChanged += new System.EventHandler(cbSymbology_SelectedIndexChanged);
            // 
            // spinBarWidth
            // 
            spinBarWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            spinBarWidth.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
            spinBarWidth.Location = new System.Drawing.Point(74, 49);
            spinBarWidth.Name = "spinBarWidth";
            spinBarWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinBarWidth.Properties.IsFloatValue = false;
            spinBarWidth.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinBarWidth.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinBarWidth.Size = new System.Drawing.Size(85, 20);
            spinBarWidth.TabIndex = 1;
            spinBarWidth.EditValueChanged += new System.EventHandler(spinBarWidth_EditValueChanged);
            // 
            // cbRatio
            // 
            cbRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbRatio.Location = new System.Drawing.Point(74, 74);
            cbRatio.Name = "cbRatio";
            cbRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbRatio.Size = new System.Drawing.Size(85, 20);
            cbRatio.TabIndex = 2;
            cbRatio.SelectedIndexChanged += new System.EventHandler(cbRatio_SelectedIndexChanged);
            // 
            // chkHidden
            // 
            chkHidden.Location = new System.Drawing.Point(72, 99);
            chkHidden.Name = "chkHidden";
            chkHidden.Properties.Caption = "";
            chkHidden.Size = new System.Drawing.Size(20, 19);
            chkHidden.TabIndex = 3;
            chkHidden.CheckedChanged += new System.EventHandler(chkHidden_CheckedChanged);
            // 
            // groupControl4
            // 
            labelControl7 = NewLabel("labelControl7", "Relative To:", 27);
            groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl4.Controls.Add(labelControl7);
            groupControl4.Controls.Add(cbRelativeTo);
            groupControl4.Location = new System.Drawing.Point(3, 278);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(184, 63);
            groupControl4.TabIndex = 2;
            groupControl4.Text = "Relative Position";
            // 
            // cbRelativeTo
            // 
            cbRelativeTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbRelativeTo.Location = new System.Drawing.Point(74, 24);
            cbRelativeTo.Name = "cbRelativeTo";
            cbRelativeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbRelativeTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbRelativeTo.Size = new System.Drawing.Size(85, 20);
            cbRelativeTo.TabIndex = 0;
            cbRelativeTo.SelectedIndexChanged += new System.EventHandler(cbRelativeTo_SelectedIndexChanged);
            // 
            // ucReportEditor_Barcode
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl4);
            Controls.Add(groupControl2);
            Controls.Add(groupControl1);
            Name = "ucReportEditor_Barcode";
            Size = new System.Drawing.Size(190, 346);
            Load += new System.EventHandler(ucReportEditor_Barcode_Load);
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(rbDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbFixedText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbVariable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinBarWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
