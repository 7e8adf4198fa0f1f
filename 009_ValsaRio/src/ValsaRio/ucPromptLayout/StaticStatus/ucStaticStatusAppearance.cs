/*
 * Edits the look of a static status element: border color and width, background, normal, warning
 * and critical colors, and a custom image path. Initialize stores the element and parent form and
 * binds each function button to its property. On load, UpdateStatus copies the element's design
 * values into the editors while _bFormLoading is set, so the change handlers skip those writes.
 * Each user edit records an undo entry, writes the new design value, marks the document changed
 * and asks the parent form to refresh. Each function button opens a script editor for its property
 * instead.
 */
using static EvneNex.ITGlobalEnums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.StaticStatus
{
    /// <summary>
    /// ucStaticStatusAppearance
    /// </summary>
    public class ucStaticStatusAppearance : ucPromptPropertiesBase
    {
        #region FormControls

        /// <summary>
        /// Owns ilFunction, because the image list is created with this container, so Dispose
        /// releases it through here.
        /// </summary>
        private IContainer components;
        private GroupControl groupControl5;
        private ZColorPickEdit colorBorder;
        private TrackBarControl trackbarBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private LabelControl labelControl14;
        private PropertyScriptToolTipButton fnBorderColor;
        private LabelControl labelControl13;
        /// <summary>
        /// Holds the two function button images, keyed FunctionButton_16.png at index 0 and
        /// FunctionChecked_16.png at index 1; UpdateStatus picks between them per property.
        /// </summary>
        private ImageList ilFunction;
        private GroupControl groupControl1;
        private PropertyScriptToolTipButton fnBackground;
        private LabelControl labelControl4;
        private ZColorPickEdit colorBackground;
        private PropertyScriptToolTipButton fnNormal;
        private LabelControl labelControl1;
        private ZColorPickEdit colorNormal;
        private PropertyScriptToolTipButton fnCritical;
        private LabelControl lbCritical;
        private ZColorPickEdit colorCritical;
        private PropertyScriptToolTipButton fnWarning;
        private LabelControl lbWarning;
        private ZColorPickEdit colorWarning;
        /// <summary>
        /// Shown only for a custom image display that is not a DateTime indicator; UpdateStatus
        /// sets its visibility.
        /// </summary>
        private GroupControl grpCustomImage;
        private LabelControl labelControl3;
        private ButtonEdit tbCustomImage;
        private PropertyScriptToolTipButton fnCustomImage;
    #endregion
        /// <summary>
        /// ucStaticStatusAppearance
        /// </summary>
        public ucStaticStatusAppearance()
        {
            // Only builds the controls; Initialize must still be called to attach an element
            // before any edit reaches it.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            // Every handler below casts this field to ITStaticStatus and does nothing when the
            // cast gives null, so an element of another type leaves the editors inert.
            _Element = Element;
            _ParentForm = ParentForm;

            // All the function buttons share the caller's tooltip controller.
            fnBackground.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnBackground.ToolTipController = TTC;
            fnNormal.ToolTipController = TTC;
            fnWarning.ToolTipController = TTC;
            fnCritical.ToolTipController = TTC;

            // Properties are bound only when the element really is a static status; otherwise the
            // tooltip controllers are set but no button has a property.
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                fnBorderColor.SetProperty(ele.BorderColor);
                fnBorderWidth.SetProperty(ele.BorderWidth);
                fnBackground.SetProperty(ele.BackgroundColor);
                fnNormal.SetProperty(ele.NormalColor);
                fnWarning.SetProperty(ele.WarningColor);
                fnCritical.SetProperty(ele.CriticalColor);
            }
        }

        /// <summary>
        /// Runs when the control first loads, after Initialize, and fills the editors from the
        /// element.
        /// </summary>
        private void ucStaticStatusAppearance_Load(object sender, EventArgs e)
        {
            // Raised so that the value assignments made inside UpdateStatus do not fire the
            // EditValueChanged handlers and write the same values back as undo entries.
            _bFormLoading = true;
            //Remove the transparent color from the palette
            colorBorder.RemoveColorByName(@"Web", @"Transparent");
            // The background picker is not in this list, so only it keeps Transparent in its
            // palette.
            colorNormal.RemoveColorByName(@"Web", @"Transparent");
            colorWarning.RemoveColorByName(@"Web", @"Transparent");
            colorCritical.RemoveColorByName(@"Web", @"Transparent");

            // UpdateStatus saves and restores the flag itself, so it is still true on return and
            // is cleared on the next line.
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Update Status
        /// </summary>
        public override void UpdateStatus()
        {
            // Each picker gets a fresh copy of the stored custom colors, so a custom color saved
            // from one picker appears in the others on the next refresh.
            colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackground.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorNormal.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorWarning.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorCritical.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITStaticStatus ele = _Element as ITStaticStatus;
            // The previous value is kept and restored at the end, so a call from Load stays in
            // loading mode while a later call leaves the handlers active again.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (ele != null)
            {
                // Each index selects one of ilFunction's two images, chosen from the state of the
                // property the button belongs to.
                fnNormal.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.NormalColor);
                fnBackground.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.BackgroundColor);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.BorderWidth);
                fnCustomImage.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.CustomImage);
                fnCritical.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.CriticalColor);
                fnNormal.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.NormalColor);
                fnWarning.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ele.WarningColor);
                // These assignments would fire the change handlers, but _bFormLoading is true
                // here, so nothing is written back to the element.
                colorBorder.Color = ele.BorderColor.DesignValue;
                trackbarBorderWidth.EditValue = ele.BorderWidth.DesignValue;
                // The automatic entry of each picker shows the property's default, while the
                // chosen color below shows its design value.
                colorBackground.Properties.AutomaticColor = ele.BackgroundColor.DefaultValue;
                colorNormal.Properties.AutomaticColor = ele.NormalColor.DefaultValue;
                colorWarning.Properties.AutomaticColor = ele.WarningColor.DefaultValue;
                colorCritical.Properties.AutomaticColor = ele.CriticalColor.DefaultValue;
                colorBackground.Color = ele.BackgroundColor.DesignValue;
                colorNormal.Color = ele.NormalColor.DesignValue;
                colorWarning.Color = ele.WarningColor.DesignValue;
                colorCritical.Color = ele.CriticalColor.DesignValue;
                // The image path is only offered for the Custom display type and never for a
                // DateTime indicator.
                // Every indicator's style enum gives CustomImage the value 9.
                grpCustomImage.Visible = (ele.DisplayType.DesignValue == (int)ITStaticStatus.BatteryStyles.CustomImage) && ele.IndicatorType.DesignValue != ITStaticStatus.IndicatorTypes.DateTime;
                // The box always gets the stored path, even when its group is hidden.
                tbCustomImage.Text = ele.CustomImage.DesignValue;
                bool enableWarningCritical = true;
                // DateTime, ProgressBar, AssociationState and GSMRegistrationState indicators hide
                // the warning and critical rows; any other indicator type shows them.
                if (ele.IndicatorType.DesignValue == ITStaticStatus.IndicatorTypes.DateTime || ele.IndicatorType.DesignValue == ITStaticStatus.IndicatorTypes.ProgressBar || ele.IndicatorType.DesignValue == ITStaticStatus.IndicatorTypes.AssociationState || ele.IndicatorType.DesignValue == ITStaticStatus.IndicatorTypes.GSMRegistrationState)
                {
                    enableWarningCritical = false;
                }
                // Label, picker and function button of each row are hidden together so that no
                // orphan control is left.
                colorWarning.Visible = enableWarningCritical;
                lbWarning.Visible = enableWarningCritical;
                fnWarning.Visible = enableWarningCritical;
                lbCritical.Visible = enableWarningCritical;
                colorCritical.Visible = enableWarningCritical;
                fnCritical.Visible = enableWarningCritical;
            }
            _bFormLoading = bWasLoading;

            // ro is fixed at false here, so every editor below ends enabled.
            bool ro = false;

            colorBorder.Enabled = !ro;
            colorBackground.Enabled = !ro;
            colorNormal.Enabled = !ro;
            colorWarning.Enabled = !ro;
            colorCritical.Enabled = !ro;
            trackbarBorderWidth.Enabled = !ro;
        }

        #region BorderColor

        /// <summary>
        /// Pattern shared by the edit handlers: undo first, then write, then save the palette, flag
        /// the change and refresh the parent.
        /// </summary>
        private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                // The undo entry is recorded before the assignment, because it reads the old
                // design value from the element; swapping the two lines would store the new value
                // as both old and new.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.BorderColor, ele.BorderColor.DesignValue, colorBorder.Color);
                ele.BorderColor.DesignValue = colorBorder.Color;
                // Storing the palette here is what lets UpdateStatus hand the same custom colors
                // to every picker.
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                // Skipped when the element is not a static status, so the parent only refreshes
                // after a real change.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the border color property in the DRAVEVEX script language;
        /// nothing happens when there is no main form.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.BorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion
        #region BorderWidth

        /// <summary>
        /// Same sequence as the color handlers, but no palette is saved because the value is a
        /// width.
        /// </summary>
        private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.BorderWidth, ele.BorderWidth.DesignValue, trackbarBorderWidth.Value);
                // Reads the trackbar's Value, while UpdateStatus fills it through EditValue.
                ele.BorderWidth.DesignValue = trackbarBorderWidth.Value;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.BorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        #region Background color

        /// <summary>
        /// Writes the picked background color to the element and saves the shared custom palette.
        /// </summary>
        private void colorBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.BackgroundColor, ele.BackgroundColor.DesignValue, colorBackground.Color);
                ele.BackgroundColor.DesignValue = colorBackground.Color;
                GlobalHelpers.SaveCustomColors(colorBackground.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the background color property.
        /// </summary>
        private void fnBackground_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion
        #region Normal color

        /// <summary>
        /// Writes the picked normal color to the element and saves the shared custom palette.
        /// </summary>
        private void colorNormal_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.NormalColor, ele.NormalColor.DesignValue, colorNormal.Color);
                ele.NormalColor.DesignValue = colorNormal.Color;
                GlobalHelpers.SaveCustomColors(colorNormal.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the normal color property.
        /// </summary>
        private void fnNormal_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.NormalColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion
        #region Warning color

        /// <summary>
        /// Reachable only while the warning row is visible, that is, for indicator types other than
        /// the four listed in UpdateStatus.
        /// </summary>
        private void colorWarning_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.WarningColor, ele.WarningColor.DesignValue, colorWarning.Color);
                ele.WarningColor.DesignValue = colorWarning.Color;
                GlobalHelpers.SaveCustomColors(colorWarning.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the warning color property.
        /// </summary>
        private void fnWarning_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.WarningColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
        #region Critical color

        /// <summary>
        /// Like the warning handler, reachable only while the critical row is visible.
        /// </summary>
        private void colorCritical_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.CriticalColor, ele.CriticalColor.DesignValue, colorCritical.Color);
                ele.CriticalColor.DesignValue = colorCritical.Color;
                GlobalHelpers.SaveCustomColors(colorCritical.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }


        /// <summary>
        /// Opens a script editor for the critical color property.
        /// </summary>
        private void fnCritical_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.CriticalColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion

        #region Custom image

        /// <summary>
        /// Opens the image file browser; an empty result leaves the path unchanged.
        /// </summary>
        private void tbCustomImage_ButtonClick(System.Object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string s = ImageFileBrowse(false);
            if (s.Length > 0)
            {
                // Setting EditValue fires tbCustomImage_EditValueChanged, which records the undo
                // entry and writes the path to the element, so this handler only has to flag the
                // change.
                tbCustomImage.EditValue = s;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Also runs for text typed straight into the box, so every keystroke while loading is off
        /// becomes its own undo entry and write.
        /// </summary>
        private void tbCustomImage_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ele.CustomImage, ele.CustomImage.DesignValue, tbCustomImage.Text);
                ele.CustomImage.DesignValue = tbCustomImage.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the custom image property.
        /// </summary>
        private void fnCustomImage_Click(object sender, EventArgs e)
        {
            ITStaticStatus ele = _Element as ITStaticStatus;
            if (ele != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ele.CustomImage, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        #region Component Member

        /// <summary>
        /// Disposes the components container, and with it ilFunction, before the base class
        /// disposal.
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
        /// Builds the three groups (Colors, Border, CustomImage), lays out their labels, editors
        /// and function buttons, and wires every change, click and load handler used above; all
        /// function buttons start on image index 0 and color pickers hide system colors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticStatusAppearance));
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.colorBorder = new ValsaRio.ZColorPickEdit();
            this.trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnCritical = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.lbCritical = new DevExpress.XtraEditors.LabelControl();
            this.colorCritical = new ValsaRio.ZColorPickEdit();
            this.fnWarning = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.lbWarning = new DevExpress.XtraEditors.LabelControl();
            this.colorWarning = new ValsaRio.ZColorPickEdit();
            this.fnNormal = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorNormal = new ValsaRio.ZColorPickEdit();
            this.fnBackground = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackground = new ValsaRio.ZColorPickEdit();
            this.grpCustomImage = new DevExpress.XtraEditors.GroupControl();
            this.tbCustomImage = new DevExpress.XtraEditors.ButtonEdit();
            this.fnCustomImage = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorCritical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNormal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomImage)).BeginInit();
            this.grpCustomImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.colorBorder);
            this.groupControl5.Controls.Add(this.trackbarBorderWidth);
            this.groupControl5.Controls.Add(this.fnBorderWidth);
            this.groupControl5.Controls.Add(this.labelControl14);
            this.groupControl5.Controls.Add(this.fnBorderColor);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Location = new System.Drawing.Point(3, 155);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(279, 85);
            this.groupControl5.TabIndex = 26;
            this.groupControl5.Text = "Border";
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(98, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(148, 20);
            this.colorBorder.TabIndex = 28;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorderColor_EditValueChanged);
            // 
            // trackbarBorderWidth
            // 
            this.trackbarBorderWidth.EditValue = null;
            this.trackbarBorderWidth.Location = new System.Drawing.Point(98, 46);
            this.trackbarBorderWidth.Name = "trackbarBorderWidth";
            this.trackbarBorderWidth.Properties.ShowValueToolTip = true;
            this.trackbarBorderWidth.Size = new System.Drawing.Size(148, 45);
            this.trackbarBorderWidth.TabIndex = 27;
            this.trackbarBorderWidth.EditValueChanged += new System.EventHandler(this.trackbarBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(252, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 26;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(20, 53);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(32, 13);
            this.labelControl14.TabIndex = 25;
            this.labelControl14.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(252, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 24;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 27);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(29, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Color:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnCritical);
            this.groupControl1.Controls.Add(this.lbCritical);
            this.groupControl1.Controls.Add(this.colorCritical);
            this.groupControl1.Controls.Add(this.fnWarning);
            this.groupControl1.Controls.Add(this.lbWarning);
            this.groupControl1.Controls.Add(this.colorWarning);
            this.groupControl1.Controls.Add(this.fnNormal);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.colorNormal);
            this.groupControl1.Controls.Add(this.fnBackground);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.colorBackground);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(279, 146);
            this.groupControl1.TabIndex = 27;
            this.groupControl1.Text = "Colors";
            // 
            // fnCritical
            // 
            this.fnCritical.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCritical.ImageIndex = 0;
            this.fnCritical.ImageList = this.ilFunction;
            this.fnCritical.Location = new System.Drawing.Point(252, 111);
            this.fnCritical.Name = "fnCritical";
            this.fnCritical.Size = new System.Drawing.Size(22, 20);
            this.fnCritical.TabIndex = 27;
            this.fnCritical.TabStop = false;
            this.fnCritical.Click += new System.EventHandler(this.fnCritical_Click);
            // 
            // lbCritical
            // 
            this.lbCritical.Location = new System.Drawing.Point(20, 114);
            this.lbCritical.Name = "lbCritical";
            this.lbCritical.Size = new System.Drawing.Size(36, 13);
            this.lbCritical.TabIndex = 26;
            this.lbCritical.Text = "Critical:";
            // 
            // colorCritical
            // 
            this.colorCritical.EditValue = System.Drawing.Color.Empty;
            this.colorCritical.Location = new System.Drawing.Point(98, 111);
            this.colorCritical.Name = "colorCritical";
            this.colorCritical.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorCritical.Properties.ShowSystemColors = false;
            this.colorCritical.Size = new System.Drawing.Size(148, 20);
            this.colorCritical.TabIndex = 25;
            this.colorCritical.EditValueChanged += new System.EventHandler(this.colorCritical_EditValueChanged);
            // 
            // fnWarning
            // 
            this.fnWarning.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnWarning.ImageIndex = 0;
            this.fnWarning.ImageList = this.ilFunction;
            this.fnWarning.Location = new System.Drawing.Point(252, 85);
            this.fnWarning.Name = "fnWarning";
            this.fnWarning.Size = new System.Drawing.Size(22, 20);
            this.fnWarning.TabIndex = 24;
            this.fnWarning.TabStop = false;
            this.fnWarning.Click += new System.EventHandler(this.fnWarning_Click);
            // 
            // lbWarning
            // 
            this.lbWarning.Location = new System.Drawing.Point(20, 88);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(44, 13);
            this.lbWarning.TabIndex = 23;
            this.lbWarning.Text = "Warning:";
            // 
            // colorWarning
            // 
            this.colorWarning.EditValue = System.Drawing.Color.Empty;
            this.colorWarning.Location = new System.Drawing.Point(98, 85);
            this.colorWarning.Name = "colorWarning";
            this.colorWarning.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorWarning.Properties.ShowSystemColors = false;
            this.colorWarning.Size = new System.Drawing.Size(148, 20);
            this.colorWarning.TabIndex = 22;
            this.colorWarning.EditValueChanged += new System.EventHandler(this.colorWarning_EditValueChanged);
            // 
            // fnNormal
            // 
            this.fnNormal.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnNormal.ImageIndex = 0;
            this.fnNormal.ImageList = this.ilFunction;
            this.fnNormal.Location = new System.Drawing.Point(252, 59);
            this.fnNormal.Name = "fnNormal";
            this.fnNormal.Size = new System.Drawing.Size(22, 20);
            this.fnNormal.TabIndex = 21;
            this.fnNormal.TabStop = false;
            this.fnNormal.Click += new System.EventHandler(this.fnNormal_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Normal:";
            // 
            // colorNormal
            // 
            this.colorNormal.EditValue = System.Drawing.Color.Empty;
            this.colorNormal.Location = new System.Drawing.Point(98, 59);
            this.colorNormal.Name = "colorNormal";
            this.colorNormal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorNormal.Properties.ShowSystemColors = false;
            this.colorNormal.Size = new System.Drawing.Size(148, 20);
            this.colorNormal.TabIndex = 19;
            this.colorNormal.EditValueChanged += new System.EventHandler(this.colorNormal_EditValueChanged);
            // 
            // fnBackground
            // 
            this.fnBackground.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackground.ImageIndex = 0;
            this.fnBackground.ImageList = this.ilFunction;
            this.fnBackground.Location = new System.Drawing.Point(252, 33);
            this.fnBackground.Name = "fnBackground";
            this.fnBackground.Size = new System.Drawing.Size(22, 20);
            this.fnBackground.TabIndex = 18;
            this.fnBackground.TabStop = false;
            this.fnBackground.Click += new System.EventHandler(this.fnBackground_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 13);
            this.labelControl4.TabIndex = 17;
            this.labelControl4.Text = "Background:";
            // 
            // colorBackground
            // 
            this.colorBackground.EditValue = System.Drawing.Color.Empty;
            this.colorBackground.Location = new System.Drawing.Point(98, 33);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackground.Properties.ShowSystemColors = false;
            this.colorBackground.Size = new System.Drawing.Size(148, 20);
            this.colorBackground.TabIndex = 16;
            this.colorBackground.EditValueChanged += new System.EventHandler(this.colorBackground_EditValueChanged);
            // 
            // grpCustomImage
            // 
            this.grpCustomImage.Controls.Add(this.tbCustomImage);
            this.grpCustomImage.Controls.Add(this.fnCustomImage);
            this.grpCustomImage.Controls.Add(this.labelControl3);
            this.grpCustomImage.Location = new System.Drawing.Point(3, 246);
            this.grpCustomImage.Name = "grpCustomImage";
            this.grpCustomImage.Size = new System.Drawing.Size(279, 66);
            this.grpCustomImage.TabIndex = 28;
            this.grpCustomImage.Text = "CustomImage";
            // 
            // tbCustomImage
            // 
            this.tbCustomImage.Location = new System.Drawing.Point(98, 30);
            this.tbCustomImage.Name = "tbCustomImage";
            this.tbCustomImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbCustomImage.Size = new System.Drawing.Size(148, 20);
            this.tbCustomImage.TabIndex = 40;
            this.tbCustomImage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbCustomImage_ButtonClick);
            this.tbCustomImage.EditValueChanged += new System.EventHandler(this.tbCustomImage_EditValueChanged);
            // 
            // fnCustomImage
            // 
            this.fnCustomImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCustomImage.ImageIndex = 0;
            this.fnCustomImage.ImageList = this.ilFunction;
            this.fnCustomImage.Location = new System.Drawing.Point(252, 30);
            this.fnCustomImage.Name = "fnCustomImage";
            this.fnCustomImage.Size = new System.Drawing.Size(22, 20);
            this.fnCustomImage.TabIndex = 39;
            this.fnCustomImage.TabStop = false;
            this.fnCustomImage.Click += new System.EventHandler(this.fnCustomImage_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 33);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "Custom Image:";
            // 
            // ucStaticStatusAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCustomImage);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl5);
            this.Name = "ucStaticStatusAppearance";
            this.Size = new System.Drawing.Size(288, 319);
            this.Load += new System.EventHandler(this.ucStaticStatusAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorCritical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNormal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomImage)).EndInit();
            this.grpCustomImage.ResumeLayout(false);
            this.grpCustomImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomImage.Properties)).EndInit();
            this.ResumeLayout(false);

        }
#endregion
    }
}
