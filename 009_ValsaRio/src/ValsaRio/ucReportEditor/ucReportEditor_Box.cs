/*
 * Property panel for a box report object that copies its box type, hidden flag, border color,
 * border width and relative-to table name into DevExpress editors and writes user edits back. Each
 * edit handler follows the same path: record an undo step through the main form, set the
 * property's DesignValue, mark the document changed, then redraw the parent form. The shared
 * _bFormLoading flag stops those handlers from acting while the code itself fills the editors.
 * Initialize and the Load event must run before UpdateStatus gives meaningful results. The
 * function buttons open a script editor for their property instead of changing a value.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using EvneNex.Reports;
using ValsaRio.ucPromptLayout;
using static NorsaTec.ErrorLogging;

namespace ValsaRio.ucReportEditor
{
    internal class ucReportEditor_Box : ucReportEditor_Base
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbBoxType;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private ZColorPickEdit colorBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TrackBarControl trackbarBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Holds two images keyed FunctionButton_16 and FunctionChecked_16; UpdateStatus sets each
        /// function button's index from GlobalCore.GetFunctionButtonImageIndex.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        /// <summary>
        /// Shared by all three script buttons; its BeforeShow handler swaps in each button's own
        /// SuperToolTip.
        /// </summary>
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private PropertyScriptToolTipButton fnBorderColor;
        private PropertyScriptToolTipButton fnBorderWidth;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbRelativeTo;

        /// <summary>
        /// Sets neither _object nor _report, while FillRelativeCombo, called from UpdateStatus,
        /// reads both, so the two-argument constructor is the one that supplies the edited data.
        /// </summary>
        public ucReportEditor_Box()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the report and object only; _ParentForm stays unset until Initialize is called.
        /// </summary>
        public ucReportEditor_Box(ITReport Report, ITReportObject Obj)
        {
            InitializeComponent();

            _object = Obj;

            _report = Report;
        }

        /// <summary>
        /// Any exception is logged and not rethrown, so _bFormLoading is still reset to false on
        /// the way out.
        /// </summary>
        public override void Initialize(frmReportEditor frmParent)
        {
            _ParentForm = frmParent;

            _bFormLoading = true;

            try
            {
                fnBorderColor.ToolTipController = tooltipCtrl;
                fnBorderWidth.ToolTipController = tooltipCtrl;
                fnHidden.ToolTipController = tooltipCtrl;

                // If the object is not a box, the script buttons are left without a property.
                ITReportObject_Box obj = _object as ITReportObject_Box;

                if (obj != null)
                {
                    fnBorderColor.SetProperty(obj.BorderColor);
                    fnBorderWidth.SetProperty(obj.BorderWidth);
                    fnHidden.SetProperty(obj.ObjectHidden);
                }
            }
            catch (Exception Ex)
            {
                LogException(Ex);
            }

            _bFormLoading = false;
        }

        /// <summary>
        /// Fills the editors from the object's design values and then refreshes status; for a
        /// non-box object only UpdateStatus runs.
        /// </summary>
        private void ucReportEditor_Box_Load(object sender, EventArgs e)
        {
            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                // AddEnum appends items and nothing clears them first, so this relies on Load
                // running once per panel.
                FillBoxTypeCombo();

                // Setting these editors fires their change handlers, so _bFormLoading is set
                // while they are filled to keep the handlers from acting as user edits.
                _bFormLoading = true;

                cbBoxType.EditValue = obj.BoxType.DesignValue;

                chkHidden.Checked = obj.ObjectHidden.DesignValue;

                colorBorderColor.Color = obj.BorderColor.DesignValue;

                trackbarBorderWidth.Value = obj.BorderWidth.DesignValue;

                _bFormLoading = false;

                colorBorderColor.Properties.AutomaticColor = obj.BorderColor.DefaultValue;

                //remove colors
                colorBorderColor.RemoveColorByName("Web", "Transparent");
            }

            UpdateStatus();
        }

        /// <summary>
        /// Reloads the shared custom colors on every call so colors saved by another picker show up
        /// here.
        /// </summary>
        public override void UpdateStatus()
        {
            colorBorderColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                // The image index tells whether a script is attached to the property, using the
                // ilFunction images.
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.BorderWidth);
                fnHidden.ImageOptions.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(obj.ObjectHidden);
            }

            FillRelativeCombo();

            // The box type, color and width editors are locked while the simulator runs; the
            // hidden checkbox and relative combo stay enabled.
            bool bIsSimulatorActive = (GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive());

            cbBoxType.Enabled = !bIsSimulatorActive;
            colorBorderColor.Enabled = !bIsSimulatorActive;
            trackbarBorderWidth.Enabled = !bIsSimulatorActive;
        }

        /// <summary>
        /// Rebuilds the list as one blank entry followed by distinct table names in object order,
        /// e.g. tables A, B, A give "", A, B. The flag keeps the SelectedItem assignment from
        /// counting as a user edit, and it is left false afterwards whatever it was before.
        /// </summary>
        private void FillRelativeCombo()
        {
            _bFormLoading = true;

            cbRelativeTo.Properties.Items.Clear();

            if (cbRelativeTo.Properties.Items.Count == 0)
            {
                // The blank entry is how the user picks no table; the change handler then stores
                // an empty string.
                cbRelativeTo.Properties.Items.Add("");
            }

            for (int ndx = 0; ndx < _report.listReportObjects.Count; ndx++)
            {
                ITReportObject_Table obj = _report.listReportObjects.GetObjectAt(ndx) as ITReportObject_Table;

                if (obj != null)
                {
                    string strName = obj.TableName.DesignValue;

                    if (!cbRelativeTo.Properties.Items.Contains(strName))
                    {
                        cbRelativeTo.Properties.Items.Add(strName);
                    }
                }
            }

            // Only table objects feed the list, but RelativeTo is read from the base object, so
            // this also works for non-box objects.
            cbRelativeTo.SelectedItem = _object.RelativeTo.DesignValue;

            _bFormLoading = false;
        }

        private void FillBoxTypeCombo()
        {
            cbBoxType.Properties.Items.AddEnum(typeof(ITReportObject_Box.BoxTypes));
        }

        /// <summary>
        /// The undo record reads the old value from DesignValue, so it must come before the
        /// assignment or old and new would be equal.
        /// </summary>
        private void cbBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // EditValue holds a BoxTypes value because the items were added from that enum
                    // by FillBoxTypeCombo.
                    GlobalCore.MainForm.RecordUndoProperty(obj.BoxType, obj.BoxType.DesignValue, (ITReportObject_Box.BoxTypes)cbBoxType.EditValue);
                }

                obj.BoxType.DesignValue = (ITReportObject_Box.BoxTypes)cbBoxType.EditValue;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                // Redraw first so the canvas shows the new value, then refresh the parent's
                // status.
                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Same undo, assign, flag, redraw order as the box type handler.
        /// </summary>
        private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(obj.BorderColor, obj.BorderColor.DesignValue, colorBorderColor.Color);
                }

                obj.BorderColor.DesignValue = colorBorderColor.Color;

                // Persists any custom colors the user added in the picker so other pickers load
                // them in UpdateStatus.
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Opens the script editor for BorderColor; nothing is recorded for undo or flagged as
        /// changed here.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(obj.BorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The designer sets the trackbar minimum to 1, so the stored width starts at 1.
        /// </summary>
        private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(obj.BorderWidth, obj.BorderWidth.DesignValue, trackbarBorderWidth.Value);
                }

                // Value is an int written straight to BorderWidth with no further range check.
                obj.BorderWidth.DesignValue = trackbarBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.UpdateStatus();
                }
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(obj.BorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same undo, assign, flag, redraw order as the other handlers, applied to ObjectHidden.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(obj.ObjectHidden, obj.ObjectHidden.DesignValue, chkHidden.Checked);
                }

                obj.ObjectHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.UpdateStatus();
                }
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(obj.ObjectHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Uses the combo's Text, so choosing the blank entry stores an empty string; unlike the
        /// other handlers it does not call _ParentForm.UpdateStatus.
        /// </summary>
        private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITReportObject_Box obj = _object as ITReportObject_Box;

            if (obj != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(obj.RelativeTo, obj.RelativeTo.DesignValue, cbRelativeTo.Text);
                }

                obj.RelativeTo.DesignValue = cbRelativeTo.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }
            }
        }

        /// <summary>
        /// For a script button, shows the button's own SuperToolTip or cancels the tip when it has
        /// none; other objects keep the controller's default behaviour.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton ctrl = e.SelectedObject as PropertyScriptToolTipButton;

            if (ctrl != null)
            {
                SuperToolTip supa = ctrl.GetToolTip();

                if (supa == null)
                {
                    e.Show = false;
                    return;
                }
                else
                {
                    e.SuperTip = supa;
                }
            }
        }

        /// <summary>
        /// The components container owns ilFunction and tooltipCtrl, which were built with it, so
        /// disposing it releases both.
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
        /// Lays out three groups (Box Type, Border, Relative Position) and wires each editor's
        /// change event and each function button's Click to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportEditor_Box));
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            cbBoxType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            fnBorderColor = new PropertyScriptToolTipButton();
            ilFunction = new System.Windows.Forms.ImageList(components);
            fnBorderWidth = new PropertyScriptToolTipButton();
            colorBorderColor = new ZColorPickEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            fnHidden = new PropertyScriptToolTipButton();
            tooltipCtrl = new DevExpress.Utils.ToolTipController(components);
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            chkHidden = new DevExpress.XtraEditors.CheckEdit();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            cbRelativeTo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(cbBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(colorBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(5, 27);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(28, 13);
            labelControl6.TabIndex = 27;
            labelControl6.Text = "Type:";
            // 
            // tooltipCtrl
            // 
            tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(tooltipCtrl_BeforeShow);
            // 
            // cbBoxType
            // 
            cbBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbBoxType.Location = new System.Drawing.Point(74, 24);
            cbBoxType.Name = "cbBoxType";
            cbBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbBoxType.Size = new System.Drawing.Size(85, 20);
            cbBoxType.TabIndex = 28;
            cbBoxType.SelectedIndexChanged += new System.EventHandler(cbBoxType_SelectedIndexChanged);
            // 
            // groupControl3
            // 
            groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl3.Controls.Add(fnBorderColor);
            groupControl3.Controls.Add(fnBorderWidth);
            groupControl3.Controls.Add(colorBorderColor);
            groupControl3.Controls.Add(labelControl13);
            groupControl3.Controls.Add(trackbarBorderWidth);
            groupControl3.Controls.Add(labelControl14);
            groupControl3.Location = new System.Drawing.Point(3, 85);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(184, 91);
            groupControl3.TabIndex = 51;
            groupControl3.Text = "Border";
            // 
            // fnBorderColor
            // 
            fnBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnBorderColor.ImageIndex = 0;
            fnBorderColor.ImageList = ilFunction;
            fnBorderColor.Location = new System.Drawing.Point(159, 24);
            fnBorderColor.Name = "fnBorderColor";
            fnBorderColor.Size = new System.Drawing.Size(22, 20);
            fnBorderColor.TabIndex = 48;
            fnBorderColor.TabStop = false;
            fnBorderColor.Click += new System.EventHandler(fnBorderColor_Click);
            // 
            // ilFunction
            // 
            ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnBorderWidth
            // 
            fnBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnBorderWidth.ImageIndex = 0;
            fnBorderWidth.ImageList = ilFunction;
            fnBorderWidth.Location = new System.Drawing.Point(159, 48);
            fnBorderWidth.Name = "fnBorderWidth";
            fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            fnBorderWidth.TabIndex = 49;
            fnBorderWidth.TabStop = false;
            fnBorderWidth.Click += new System.EventHandler(fnBorderWidth_Click);
            // 
            // colorBorderColor
            // 
            colorBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            colorBorderColor.EditValue = System.Drawing.Color.Empty;
            colorBorderColor.Location = new System.Drawing.Point(74, 24);
            colorBorderColor.Name = "colorBorderColor";
            colorBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorBorderColor.Properties.ShowSystemColors = false;
            colorBorderColor.Size = new System.Drawing.Size(85, 20);
            colorBorderColor.TabIndex = 42;
            colorBorderColor.EditValueChanged += new System.EventHandler(colorBorderColor_EditValueChanged);
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(5, 27);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(29, 13);
            labelControl13.TabIndex = 43;
            labelControl13.Text = "Color:";
            // 
            // trackbarBorderWidth
            // 
            trackbarBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            trackbarBorderWidth.EditValue = 1;
            trackbarBorderWidth.Location = new System.Drawing.Point(74, 46);
            trackbarBorderWidth.Name = "trackbarBorderWidth";
            trackbarBorderWidth.Properties.Minimum = 1;
            trackbarBorderWidth.Properties.ShowValueToolTip = true;
            trackbarBorderWidth.Size = new System.Drawing.Size(85, 45);
            trackbarBorderWidth.TabIndex = 47;
            trackbarBorderWidth.Value = 1;
            trackbarBorderWidth.EditValueChanged += new System.EventHandler(trackbarBorderWidth_EditValueChanged);
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(5, 55);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(32, 13);
            labelControl14.TabIndex = 45;
            labelControl14.Text = "Width:";
            // 
            // groupControl1
            // 
            groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl1.Controls.Add(fnHidden);
            groupControl1.Controls.Add(labelControl5);
            groupControl1.Controls.Add(chkHidden);
            groupControl1.Controls.Add(cbBoxType);
            groupControl1.Controls.Add(labelControl6);
            groupControl1.Location = new System.Drawing.Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(184, 76);
            groupControl1.TabIndex = 52;
            groupControl1.Text = "Box Type";
            // 
            // fnHidden
            // 
            fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnHidden.ImageIndex = 0;
            fnHidden.ImageList = ilFunction;
            fnHidden.Location = new System.Drawing.Point(158, 50);
            fnHidden.Name = "fnHidden";
            fnHidden.Size = new System.Drawing.Size(22, 20);
            fnHidden.TabIndex = 59;
            fnHidden.TabStop = false;
            fnHidden.ToolTipController = tooltipCtrl;
            fnHidden.Click += new System.EventHandler(fnHidden_Click);
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(4, 53);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(37, 13);
            labelControl5.TabIndex = 58;
            labelControl5.Text = "Hidden:";
            // 
            // chkHidden
            // 
            chkHidden.Location = new System.Drawing.Point(72, 50);
            chkHidden.Name = "chkHidden";
            chkHidden.Properties.Caption = "";
            chkHidden.Size = new System.Drawing.Size(20, 19);
            chkHidden.TabIndex = 57;
            chkHidden.CheckedChanged += new System.EventHandler(chkHidden_CheckedChanged);
            // 
            // groupControl4
            // 
            groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl4.Controls.Add(labelControl7);
            groupControl4.Controls.Add(cbRelativeTo);
            groupControl4.Location = new System.Drawing.Point(3, 182);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(184, 63);
            groupControl4.TabIndex = 53;
            groupControl4.Text = "Relative Position";
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(5, 27);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(58, 13);
            labelControl7.TabIndex = 5;
            labelControl7.Text = "Relative To:";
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
            cbRelativeTo.TabIndex = 6;
            cbRelativeTo.SelectedIndexChanged += new System.EventHandler(cbRelativeTo_SelectedIndexChanged);
            // 
            // ucReportEditor_Box
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl4);
            Controls.Add(groupControl1);
            Controls.Add(groupControl3);
            Name = "ucReportEditor_Box";
            Size = new System.Drawing.Size(190, 252);
            Load += new System.EventHandler(ucReportEditor_Box_Load);
            ((System.ComponentModel.ISupportInitialize)(cbBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(colorBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
