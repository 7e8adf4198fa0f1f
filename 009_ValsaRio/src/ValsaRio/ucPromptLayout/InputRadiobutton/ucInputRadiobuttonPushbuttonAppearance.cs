/*
 * Edits the pushbutton look of a radio-button input item: button type, pressed and focused
 * display, shape, corner radius and an OS default style flag. Initialize stores the element and
 * parent form and then calls UpdateStatus to copy the item's design values into the editors. The
 * Load handler fills the combo lists and then refreshes again. Each change handler records an undo
 * entry on the main form, writes the new DesignValue and sets the change flag; most also ask the
 * parent form to refresh. The shared _bFormLoading flag makes these handlers return early while
 * the control sets editor values itself, so a refresh is not recorded as a user edit.
 */
using System;
using System.Windows.Forms;
using EvneNex.Elements;
using EvneNex;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    public class ucInputRadiobuttonPushbuttonAppearance : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private ImageList ilFunction;
        private ImageList ilButtonTypes;
        private ImageList ilButtonShapes;
        private GroupControl grpButtonShape;
        private PropertyScriptToolTipButton fnButtonShape;
        private LabelControl labelControl15;
        private ImageComboBoxEdit cbButtonShape;
        private SpinEdit spinCornerRadius;
        private PropertyScriptToolTipButton fnCornerRadius;
        private LabelControl labelControl12;
        private GroupControl grpButtonSettings;
        private ImageComboBoxEdit cbButtonType;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private ComboBoxEdit cbFocusedAction;
        private ComboBoxEdit cbPressedAction;
        private LabelControl labelControl18;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private LabelControl labelControl14;
        private CheckEdit chkOSDefaultStyle;
        /// <summary>
        /// Element being edited. Every handler casts it to ITInputRadiobuttonItem and does nothing
        /// when the cast gives null.
        /// </summary>
        private ITElement _Element = null;
        protected frmPromptLayout _ParentForm = null;
        /// <summary>
        /// While true, value-change handlers return before writing to the element. UpdateStatus and
        /// the Load handler set it around their own assignments.
        /// </summary>
        private bool _bFormLoading;
        private DevExpress.Utils.ToolTipController _ttc;
        public ucInputRadiobuttonPushbuttonAppearance()
        {
            InitializeComponent();
        }
        /// <summary>
        /// All three function buttons share the given tooltip controller. UpdateStatus runs at the
        /// end, so the editors show the element's values as soon as it is attached.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnButtonShape.ToolTipController = TTC;
            fnCornerRadius.ToolTipController = TTC;
            fnOSDefaultStyle.ToolTipController = TTC;
            _ttc = TTC;
            UpdateStatus();
        }
        private void ucInputRadiobuttonPushbuttonAppearance_Load(object sender, EventArgs e)
        {
            // Filling the combos can raise selection events, and this flag makes those handlers
            // return without writing.
            _bFormLoading = true;
            try
            {
                FillButtonTypeCombo();
                FillPressedCombo();
                FillFocusedCombo();
                FillShapeCombo();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            // If Initialize ran before Load, the combos were still empty then and no item could be
            // selected. This second refresh selects items now that the lists are filled.
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Copies the item's design values into the editors. The guard flag is held for the whole
        /// method, so each assignment that fires a change event is ignored by its handler.
        /// </summary>
        public void UpdateStatus()
        {
            _bFormLoading = true;
            try
            {
                ITInputRadiobuttonItem b = _Element as ITInputRadiobuttonItem;
                if ((b != null))
                {
                    // Binds each function button to its property object, which the button's own
                    // code uses.
                    fnButtonShape.SetProperty(b.ButtonShape);
                    fnCornerRadius.SetProperty(b.CornerRadius);
                    fnOSDefaultStyle.SetProperty(b.OSDefaultStyle);
                    cbButtonType.EditValue = b.ButtonType.DesignValue;
                    // The focused and pressed combos are matched by item data, the enum value's
                    // string from SafeEnumToString, and not by display text.
                    NorsaTec.GlobalHelpers.SafeSelectComboItemData(cbFocusedAction, NorsaTec.GlobalHelpers.SafeEnumToString(b.FocusDisplay.DesignValue));
                    NorsaTec.GlobalHelpers.SafeSelectComboItemData(cbPressedAction, NorsaTec.GlobalHelpers.SafeEnumToString(b.PressDisplay.DesignValue));
                    // The shape is set before EnableDisableCornerRadius, so the spin editor's
                    // enabled state follows the shape just loaded.
                    cbButtonShape.EditValue = b.ButtonShape.DesignValue;
                    EnableDisableCornerRadius();
                    spinCornerRadius.EditValue = b.CornerRadius.DesignValue;
                    chkOSDefaultStyle.Checked = b.OSDefaultStyle.DesignValue;
                    // GlobalCore picks which ilFunction image each function button shows for its
                    // property.
                    fnButtonShape.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(b.ButtonShape);
                    fnCornerRadius.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(b.CornerRadius);
                    fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(b.OSDefaultStyle);
                }
                // bDisabled is false here, so the lines below enable every editor again.
                // EnableDisableCornerRadius then sets the spin editor from the current shape.
                bool bDisabled = false;
                cbButtonType.Enabled = !bDisabled;
                cbPressedAction.Enabled = !bDisabled;
                cbFocusedAction.Enabled = !bDisabled;
                cbButtonShape.Enabled = !bDisabled;
                chkOSDefaultStyle.Enabled = !bDisabled;
                EnableDisableCornerRadius();
                if ((bDisabled))
                {
                    spinCornerRadius.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            // This reset runs after the catch block, so an exception that was logged still leaves
            // the handlers active.
            _bFormLoading = false;
        }
        /// <summary>
        /// AddEnum adds one item per member of ButtonTypes. Each item's image index is set to the
        /// member's integer value; for example, a member with value 3 shows image 3 of
        /// ilButtonTypes, the combo's SmallImages.
        /// </summary>
        private void FillButtonTypeCombo()
        {
            cbButtonType.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonTypes));
            foreach (ImageComboBoxItem iItem in cbButtonType.Properties.Items)
            {
                iItem.ImageIndex = (int)iItem.Value;
            }
        }

        /// <summary>
        /// Each item holds resource display text and, as item data, the enum value's string. The
        /// pressed handler reads it back with SafeInt before casting it to PressedDisplay.
        /// </summary>
        private void FillPressedCombo()
        {
            cbPressedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonPressedActionDepress, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.Depress)));
            cbPressedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonPressedActionColor, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.ChangeColor)));
        }
        /// <summary>
        /// Four choices, built the same way as the pressed list. Their item data is read back by
        /// the focused handler.
        /// </summary>
        private void FillFocusedCombo()
        {
            cbFocusedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedRectangle, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Rectangle)));
            cbFocusedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedThickBorder, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ThickBorder)));
            cbFocusedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedColor, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ChangeColor)));
            cbFocusedAction.Properties.Items.Add(new NorsaTec.GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedNothing, NorsaTec.GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Nothing)));
        }
        /// <summary>
        /// Same pattern as the button type combo: each shape's integer value is used as its image
        /// index in ilButtonShapes.
        /// </summary>
        private void FillShapeCombo()
        {
            cbButtonShape.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonShapes));
            foreach (ImageComboBoxItem iItem in cbButtonShape.Properties.Items)
            {
                iItem.ImageIndex = (int)iItem.Value;
            }
        }

        /// <summary>
        /// Enables the corner radius only for Rounded and the four arrow shapes. Any other shape,
        /// for example Circle, falls out of the switch and disables it. When no shape is selected
        /// (EditValue null), the spin editor keeps its current state.
        /// </summary>
        private void EnableDisableCornerRadius()
        {
            if ((cbButtonShape.EditValue != null))
            {
                ButtonSettings.ButtonShapes eShape = (ButtonSettings.ButtonShapes)(cbButtonShape.EditValue);
                switch (eShape)
                {
                    case ButtonSettings.ButtonShapes.Rounded:
                    case ButtonSettings.ButtonShapes.LeftArrow:
                    case ButtonSettings.ButtonShapes.RightArrow:
                    case ButtonSettings.ButtonShapes.TopArrow:
                    case ButtonSettings.ButtonShapes.BottomArrow:
                        {
                            // Allows you to pick the corner radius
                            spinCornerRadius.Enabled = true;
                            return;
                        }
                }
                // Makes it so the corner radius is not an option
                spinCornerRadius.Enabled = false;
            }
        }
        #region Control Events
        /// <summary>
        /// Records the undo entry before the write, while DesignValue still holds the old value.
        /// After writing it sets the change flag and asks the parent form to refresh.
        /// </summary>
        private void cbButtonType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    // The undo call receives the property object, its old value and the new value.
                    GlobalCore.MainForm.RecordUndoProperty(pItem.ButtonType, pItem.ButtonType.DesignValue, (ButtonSettings.ButtonTypes)cbButtonType.EditValue);
                }
                // Write
                pItem.ButtonType.DesignValue = (ButtonSettings.ButtonTypes)(cbButtonType.EditValue);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Does nothing if no item is selected. The item data string goes through SafeInt and is
        /// cast to PressedDisplay for both the undo entry and the write. Unlike the type and shape
        /// handlers, it does not call the parent form's UpdateStatus.
        /// </summary>
        private void cbPressedAction_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                NorsaTec.GlobalHelpers.ComboBoxItemData pItemData = (NorsaTec.GlobalHelpers.ComboBoxItemData)cbPressedAction.SelectedItem;
                if ((pItemData != null))
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(pItem.PressDisplay, pItem.PressDisplay.DesignValue, (ButtonSettings.PressedDisplay)NorsaTec.GlobalHelpers.SafeInt(pItemData.ItemData));
                    }
                    // Write
                    pItem.PressDisplay.DesignValue = (ButtonSettings.PressedDisplay)NorsaTec.GlobalHelpers.SafeInt(pItemData.ItemData);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }
        /// <summary>
        /// Same flow as the pressed handler, but for FocusDisplay and the FocusedDisplay enum.
        /// </summary>
        private void cbFocusedAction_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                NorsaTec.GlobalHelpers.ComboBoxItemData pItemData = (NorsaTec.GlobalHelpers.ComboBoxItemData)cbFocusedAction.SelectedItem;
                if ((pItemData != null))
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(pItem.FocusDisplay, pItem.FocusDisplay.DesignValue, (ButtonSettings.FocusedDisplay)NorsaTec.GlobalHelpers.SafeInt(pItemData.ItemData));
                    }
                    // Write
                    pItem.FocusDisplay.DesignValue = (ButtonSettings.FocusedDisplay)NorsaTec.GlobalHelpers.SafeInt(pItemData.ItemData);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }
        /// <summary>
        /// After writing the shape, it re-evaluates the corner radius editor so that editor is
        /// enabled only for shapes that use a radius.
        /// </summary>
        private void cbButtonShape_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(pItem.ButtonShape, pItem.ButtonShape.DesignValue, (ButtonSettings.ButtonShapes)cbButtonShape.EditValue);
                }
                // Write
                pItem.ButtonShape.DesignValue = (ButtonSettings.ButtonShapes)(cbButtonShape.EditValue);
                EnableDisableCornerRadius();
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the ButtonShape property in the DRAVEVEX script language.
        /// Clicks are not blocked by _bFormLoading.
        /// </summary>
        private void fnButtonShape_Click(object sender, EventArgs e)
        {
            ITInputRadiobuttonItem b = _Element as ITInputRadiobuttonItem;
            if ((b != null))
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(b.ButtonShape, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// The spin editor holds a decimal limited to 1–99 with no fraction, set in the designer.
        /// SafeInt turns it into the integer that is stored.
        /// </summary>
        private void spinCornerRadius_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(pItem.CornerRadius, pItem.CornerRadius.DesignValue, NorsaTec.GlobalHelpers.SafeInt(spinCornerRadius.EditValue));
                }
                // Write
                pItem.CornerRadius.DesignValue = NorsaTec.GlobalHelpers.SafeInt(spinCornerRadius.EditValue);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens the script editor for CornerRadius, like the shape function button.
        /// </summary>
        private void fnCornerRadius_Click(object sender, EventArgs e)
        {
            ITInputRadiobuttonItem b = _Element as ITInputRadiobuttonItem;
            if ((b != null))
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(b.CornerRadius, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Enabling or disabling the groups happens before the loading guard. So when UpdateStatus
        /// sets the check box, both groups still grey out while the OS default style is on.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box disables both the settings group and the shape group, along with every
            // editor inside them.
            grpButtonSettings.Enabled = !(chkOSDefaultStyle.Checked);
            grpButtonShape.Enabled = !(chkOSDefaultStyle.Checked);
            if (_bFormLoading) return;
            ITInputRadiobuttonItem pItem = _Element as ITInputRadiobuttonItem;
            if ((pItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    // The undo entry stores the old flag and the new checked state, before the
                    // write.
                    GlobalCore.MainForm.RecordUndoProperty(pItem.OSDefaultStyle, pItem.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
                }
                // Write
                pItem.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens the script editor for the OSDefaultStyle property.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputRadiobuttonItem b = _Element as ITInputRadiobuttonItem;
            if ((b != null))
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(b.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the three image lists created in InitializeComponent, so disposing
            // it releases them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonPushbuttonAppearance));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.ilButtonTypes = new System.Windows.Forms.ImageList(this.components);
            this.ilButtonShapes = new System.Windows.Forms.ImageList(this.components);
            this.grpButtonShape = new DevExpress.XtraEditors.GroupControl();
            this.fnButtonShape = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cbButtonShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinCornerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.fnCornerRadius = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.grpButtonSettings = new DevExpress.XtraEditors.GroupControl();
            this.cbButtonType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cbFocusedAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPressedAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonShape)).BeginInit();
            this.grpButtonShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonSettings)).BeginInit();
            this.grpButtonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPressedAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // ilButtonTypes
            // 
            this.ilButtonTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonTypes.ImageStream")));
            this.ilButtonTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButtonTypes.Images.SetKeyName(0, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(1, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(2, "ButtonTypeChisled.png");
            this.ilButtonTypes.Images.SetKeyName(3, "ButtonTypeGradient.png");
            this.ilButtonTypes.Images.SetKeyName(4, "ButtonTypeFlat.png");
            this.ilButtonTypes.Images.SetKeyName(5, "ButtonTypeRaised.png");
            this.ilButtonTypes.Images.SetKeyName(6, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(7, "ButtonTypeEdge.png");
            // 
            // ilButtonShapes
            // 
            this.ilButtonShapes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonShapes.ImageStream")));
            this.ilButtonShapes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButtonShapes.Images.SetKeyName(0, "ButtonShapeRectangle.png");
            this.ilButtonShapes.Images.SetKeyName(1, "ButtonShapeRounded.png");
            this.ilButtonShapes.Images.SetKeyName(2, "ButtonShapesHalfCircle.png");
            this.ilButtonShapes.Images.SetKeyName(3, "ButtonShapeCircle.png");
            this.ilButtonShapes.Images.SetKeyName(4, "ButtonShapeLeft.png");
            this.ilButtonShapes.Images.SetKeyName(5, "ButtonShapeRight.png");
            this.ilButtonShapes.Images.SetKeyName(6, "ButtonShapeTop.png");
            this.ilButtonShapes.Images.SetKeyName(7, "ButtonShapeBottom.png");
            // 
            // grpButtonShape
            // 
            this.grpButtonShape.Controls.Add(this.fnButtonShape);
            this.grpButtonShape.Controls.Add(this.labelControl15);
            this.grpButtonShape.Controls.Add(this.cbButtonShape);
            this.grpButtonShape.Controls.Add(this.spinCornerRadius);
            this.grpButtonShape.Controls.Add(this.fnCornerRadius);
            this.grpButtonShape.Controls.Add(this.labelControl12);
            this.grpButtonShape.Location = new System.Drawing.Point(232, 3);
            this.grpButtonShape.Name = "grpButtonShape";
            this.grpButtonShape.Size = new System.Drawing.Size(224, 101);
            this.grpButtonShape.TabIndex = 52;
            this.grpButtonShape.Text = "Button Shape";
            // 
            // fnButtonShape
            // 
            this.fnButtonShape.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.fnButtonShape.ImageIndex = 0;
            this.fnButtonShape.ImageList = this.ilFunction;
            this.fnButtonShape.Location = new System.Drawing.Point(186, 24);
            this.fnButtonShape.Name = "fnButtonShape";
            this.fnButtonShape.Size = new System.Drawing.Size(22, 20);
            this.fnButtonShape.TabIndex = 33;
            this.fnButtonShape.TabStop = false;
            this.fnButtonShape.Click += new System.EventHandler(this.fnButtonShape_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(20, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(34, 13);
            this.labelControl15.TabIndex = 32;
            this.labelControl15.Text = "Shape:";
            // 
            // cbButtonShape
            // 
            this.cbButtonShape.Location = new System.Drawing.Point(68, 24);
            this.cbButtonShape.Name = "cbButtonShape";
            this.cbButtonShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbButtonShape.Properties.SmallImages = this.ilButtonShapes;
            this.cbButtonShape.Size = new System.Drawing.Size(112, 20);
            this.cbButtonShape.TabIndex = 31;
            this.cbButtonShape.SelectedIndexChanged += new System.EventHandler(this.cbButtonShape_SelectedIndexChanged);
            // 
            // spinCornerRadius
            // 
            this.spinCornerRadius.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Location = new System.Drawing.Point(139, 50);
            this.spinCornerRadius.Name = "spinCornerRadius";
            this.spinCornerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCornerRadius.Properties.IsFloatValue = false;
            this.spinCornerRadius.Properties.Mask.EditMask = "N00";
            this.spinCornerRadius.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinCornerRadius.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Size = new System.Drawing.Size(41, 20);
            this.spinCornerRadius.TabIndex = 30;
            this.spinCornerRadius.EditValueChanged += new System.EventHandler(this.spinCornerRadius_EditValueChanged);
            // 
            // fnCornerRadius
            // 
            this.fnCornerRadius.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.fnCornerRadius.ImageIndex = 0;
            this.fnCornerRadius.ImageList = this.ilFunction;
            this.fnCornerRadius.Location = new System.Drawing.Point(186, 50);
            this.fnCornerRadius.Name = "fnCornerRadius";
            this.fnCornerRadius.Size = new System.Drawing.Size(22, 20);
            this.fnCornerRadius.TabIndex = 29;
            this.fnCornerRadius.TabStop = false;
            this.fnCornerRadius.Click += new System.EventHandler(this.fnCornerRadius_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(61, 53);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(72, 13);
            this.labelControl12.TabIndex = 28;
            this.labelControl12.Text = "Corner Radius:";
            // 
            // grpButtonSettings
            // 
            this.grpButtonSettings.Controls.Add(this.cbButtonType);
            this.grpButtonSettings.Controls.Add(this.labelControl17);
            this.grpButtonSettings.Controls.Add(this.labelControl16);
            this.grpButtonSettings.Controls.Add(this.cbFocusedAction);
            this.grpButtonSettings.Controls.Add(this.cbPressedAction);
            this.grpButtonSettings.Controls.Add(this.labelControl18);
            this.grpButtonSettings.Location = new System.Drawing.Point(3, 3);
            this.grpButtonSettings.Name = "grpButtonSettings";
            this.grpButtonSettings.Size = new System.Drawing.Size(223, 101);
            this.grpButtonSettings.TabIndex = 51;
            this.grpButtonSettings.Text = "Button Settings";
            // 
            // cbButtonType
            // 
            this.cbButtonType.Location = new System.Drawing.Point(87, 24);
            this.cbButtonType.Name = "cbButtonType";
            this.cbButtonType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbButtonType.Properties.SmallImages = this.ilButtonTypes;
            this.cbButtonType.Size = new System.Drawing.Size(121, 20);
            this.cbButtonType.TabIndex = 32;
            this.cbButtonType.SelectedIndexChanged += new System.EventHandler(this.cbButtonType_SelectedIndexChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(18, 79);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(44, 13);
            this.labelControl17.TabIndex = 31;
            this.labelControl17.Text = "Focused:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(18, 53);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(42, 13);
            this.labelControl16.TabIndex = 30;
            this.labelControl16.Text = "Pressed:";
            // 
            // cbFocusedAction
            // 
            this.cbFocusedAction.Location = new System.Drawing.Point(87, 76);
            this.cbFocusedAction.Name = "cbFocusedAction";
            this.cbFocusedAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFocusedAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFocusedAction.Size = new System.Drawing.Size(121, 20);
            this.cbFocusedAction.TabIndex = 29;
            this.cbFocusedAction.SelectedIndexChanged += new System.EventHandler(this.cbFocusedAction_SelectedIndexChanged);
            // 
            // cbPressedAction
            // 
            this.cbPressedAction.Location = new System.Drawing.Point(87, 50);
            this.cbPressedAction.Name = "cbPressedAction";
            this.cbPressedAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPressedAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPressedAction.Size = new System.Drawing.Size(121, 20);
            this.cbPressedAction.TabIndex = 28;
            this.cbPressedAction.SelectedIndexChanged += new System.EventHandler(this.cbPressedAction_SelectedIndexChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(18, 27);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(63, 13);
            this.labelControl18.TabIndex = 19;
            this.labelControl18.Text = "Button Type:";
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(131, 107);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 41;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(3, 110);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(104, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(113, 107);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
            this.chkOSDefaultStyle.TabIndex = 39;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // ucInputRadiobuttonPushbuttonAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fnOSDefaultStyle);
            this.Controls.Add(this.grpButtonShape);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.chkOSDefaultStyle);
            this.Controls.Add(this.grpButtonSettings);
            this.Name = "ucInputRadiobuttonPushbuttonAppearance";
            this.Size = new System.Drawing.Size(460, 129);
            this.Load += new System.EventHandler(this.ucInputRadiobuttonPushbuttonAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonShape)).EndInit();
            this.grpButtonShape.ResumeLayout(false);
            this.grpButtonShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonSettings)).EndInit();
            this.grpButtonSettings.ResumeLayout(false);
            this.grpButtonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPressedAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
