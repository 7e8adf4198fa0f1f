/*
 * Edits four appearance properties of an input grid view element: border colour, border width,
 * enabled background colour and disabled background colour. Initialize stores the element and
 * parent form and binds each script button to its property. On load, Transparent is removed from
 * the pickers and UpdateStatus copies the element's design values into the editors. Each editor's
 * change handler records an undo step, writes the new design value, sets the change flag and asks
 * the parent form to refresh. The _bFormLoading flag keeps values written by code from being
 * treated as user edits.
 */
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    /// <summary>
    /// Every handler casts the element to ITInputGridview and does nothing when the cast fails.
    /// </summary>
    public class ucInputGridviewAppearance : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns ilFunction and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private XtraScrollableControl xtraScrollableControl1;
        private GroupControl groupControl1;
        private TrackBarControl trackBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private LabelControl labelControl11;
        private PropertyScriptToolTipButton fnBorderColor;
        private LabelControl labelControl12;
        private ZColorPickEdit colorBorder;
        /// <summary>
        /// Holds two images, indices 0 and 1, shared by the four function buttons, which start at
        /// index 0.
        /// </summary>
        private ImageList ilFunction;
        private GroupControl groupControl2;
        private PropertyScriptToolTipButton fnEnabledBackgroundColor;
        private LabelControl labelControl1;
        private ZColorPickEdit colorEnabledBackgroundColor;
        private PropertyScriptToolTipButton fnDisabledBackgroundColor;
        private LabelControl labelControl2;
        private ZColorPickEdit colorDisabledBackgroundColor;

        public ucInputGridviewAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load and UpdateStatus read the element and parent form stored here, so this call must
        /// come before the control is shown.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnEnabledBackgroundColor.ToolTipController = TTC;
            fnDisabledBackgroundColor.ToolTipController = TTC;

            // The as-cast yields null for a null element or another element type, and then the
            // buttons are left unbound.
            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                fnBorderColor.SetProperty(ITElm.BorderColor);
                fnBorderWidth.SetProperty(ITElm.BorderWidth);
                fnEnabledBackgroundColor.SetProperty(ITElm.BackgroundColor);
                fnDisabledBackgroundColor.SetProperty(ITElm.DisabledBackgroundColor);
            }

            SelectedLayoutChanged();
        }

        /// <summary>
        /// The flag is raised first so that the pickers' edits and UpdateStatus's writes do not
        /// reach the change handlers as user edits.
        /// </summary>
        private void ucInputGridviewAppearance_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            try
            {
                var ITElm = _Element as ITInputGridview;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // Removes the Transparent entry from the Web palette of each of the three colour
            // pickers.
            colorBorder.RemoveColorByName("Web", "Transparent");
            colorEnabledBackgroundColor.RemoveColorByName("Web", "Transparent");
            colorDisabledBackgroundColor.RemoveColorByName("Web", "Transparent");

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Custom colours are reloaded into every picker on each call, so a colour saved from one
        /// picker appears in the others.
        /// </summary>
        public override void UpdateStatus()
        {
            try
            {
                colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorEnabledBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorDisabledBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

                var ITElm = _Element as ITInputGridview;
                if (ITElm != null)
                {
                    // Each function button's image index is chosen from the state of its own
                    // property.
                    fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITElm.BorderColor);
                    fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITElm.BorderWidth);
                    fnEnabledBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITElm.BackgroundColor);
                    fnDisabledBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITElm.DisabledBackgroundColor);

                    // The previous flag value is restored rather than cleared. When Load calls
                    // this method, the flag stays true until Load resets it. The finally block
                    // restores it even if an assignment throws.
                    bool bWasLoading = _bFormLoading;
                    _bFormLoading = true;
                    try
                    {
                        colorBorder.EditValue = ITElm.BorderColor.DesignValue;
                        trackBorderWidth.EditValue = ITElm.BorderWidth.DesignValue;

                        colorEnabledBackgroundColor.EditValue = ITElm.BackgroundColor.DesignValue;
                        colorDisabledBackgroundColor.EditValue = ITElm.DisabledBackgroundColor.DesignValue;
                    }
                    finally
                    {
                        _bFormLoading = bWasLoading;
                    }

                }
                
                // bNotEditable is fixed at false here, so all four editors end up enabled.
                bool bNotEditable = false;
                colorBorder.Enabled = !bNotEditable;
                colorEnabledBackgroundColor.Enabled = !bNotEditable;
                colorDisabledBackgroundColor.Enabled = !bNotEditable;
                trackBorderWidth.Enabled = !bNotEditable;
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the panel can show partly updated
                // values.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Handles user changes only; programmatic writes made under the loading flag return at
        /// once.
        /// </summary>
        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                // The undo step is recorded before the assignment, so it still captures the old
                // design value.
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.RecordUndoProperty(ITElm.BorderColor, ITElm.BorderColor.DesignValue, colorBorder.Color);

                ITElm.BorderColor.DesignValue = colorBorder.Color;
                // Persists the picker's custom colours, which UpdateStatus later reloads into all
                // three pickers.
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);

                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.SetChangeFlag();
                // Refreshing the parent form calls back into panels such as this one, which is why
                // the loading guard matters.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for BorderColor in DRAVEVEXScriptLanguage; nothing happens without
        /// a main form.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.AddScriptEditorForm(ITElm.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Border width is not a colour, so unlike the colour handlers this one saves no custom
        /// colours. EditValue is unboxed straight to int.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.RecordUndoProperty(ITElm.BorderWidth, ITElm.BorderWidth.DesignValue, (int)trackBorderWidth.EditValue);

                ITElm.BorderWidth.DesignValue = (int)trackBorderWidth.EditValue;
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.AddScriptEditorForm(ITElm.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Wired to colorEnabledBackgroundColor and writes the element's BackgroundColor property.
        /// </summary>
        private void colorBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.RecordUndoProperty(ITElm.BackgroundColor, ITElm.BackgroundColor.DesignValue, colorEnabledBackgroundColor.Color);

                ITElm.BackgroundColor.DesignValue = colorEnabledBackgroundColor.Color;
                GlobalHelpers.SaveCustomColors(colorEnabledBackgroundColor.Properties.CustomColors);
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Wired to fnEnabledBackgroundColor and opens the script for BackgroundColor.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.AddScriptEditorForm(ITElm.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same pattern as the border colour handler, applied to DisabledBackgroundColor.
        /// </summary>
        private void colorDisabledBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.RecordUndoProperty(ITElm.DisabledBackgroundColor, ITElm.DisabledBackgroundColor.DesignValue, colorDisabledBackgroundColor.Color);

                ITElm.DisabledBackgroundColor.DesignValue = colorDisabledBackgroundColor.Color;
                GlobalHelpers.SaveCustomColors(colorDisabledBackgroundColor.Properties.CustomColors);
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnDisabledBackgroundColor_Click(object sender, EventArgs e)
        {
            var ITElm = _Element as ITInputGridview;
            if (ITElm != null)
            {
                if(GlobalCore.MainForm!=null)
                    GlobalCore.MainForm.AddScriptEditorForm(ITElm.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Disposes the component container, and with it the image list, before the base disposal.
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
        /// Builds two groups inside a filling scrollable panel: Background at the top and Border
        /// below it. Each row holds a label, an editor at x=100 and a function button at x=238. The
        /// colour pickers hide system colours, and all event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewAppearance));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnEnabledBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorEnabledBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.trackBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorder = new ValsaRio.ZColorPickEdit();
            this.fnDisabledBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEnabledBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupControl2);
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(279, 200);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnDisabledBackgroundColor);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.colorDisabledBackgroundColor);
            this.groupControl2.Controls.Add(this.fnEnabledBackgroundColor);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.colorEnabledBackgroundColor);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(270, 92);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Background";
            // 
            // fnEnabledBackgroundColor
            // 
            this.fnEnabledBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnEnabledBackgroundColor.ImageIndex = 0;
            this.fnEnabledBackgroundColor.ImageList = this.ilFunction;
            this.fnEnabledBackgroundColor.Location = new System.Drawing.Point(238, 29);
            this.fnEnabledBackgroundColor.Name = "fnEnabledBackgroundColor";
            this.fnEnabledBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnEnabledBackgroundColor.TabIndex = 2;
            this.fnEnabledBackgroundColor.TabStop = false;
            this.fnEnabledBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "Enabled Color:";
            // 
            // colorEnabledBackgroundColor
            // 
            this.colorEnabledBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorEnabledBackgroundColor.Location = new System.Drawing.Point(100, 29);
            this.colorEnabledBackgroundColor.Name = "colorEnabledBackgroundColor";
            this.colorEnabledBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEnabledBackgroundColor.Properties.ShowSystemColors = false;
            this.colorEnabledBackgroundColor.Size = new System.Drawing.Size(132, 20);
            this.colorEnabledBackgroundColor.TabIndex = 1;
            this.colorEnabledBackgroundColor.EditValueChanged += new System.EventHandler(this.colorBackgroundColor_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.trackBorderWidth);
            this.groupControl1.Controls.Add(this.fnBorderWidth);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.fnBorderColor);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.colorBorder);
            this.groupControl1.Location = new System.Drawing.Point(3, 101);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(270, 93);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Border";
            // 
            // trackBorderWidth
            // 
            this.trackBorderWidth.EditValue = null;
            this.trackBorderWidth.Location = new System.Drawing.Point(100, 46);
            this.trackBorderWidth.Name = "trackBorderWidth";
            this.trackBorderWidth.Properties.ShowValueToolTip = true;
            this.trackBorderWidth.Size = new System.Drawing.Size(132, 45);
            this.trackBorderWidth.TabIndex = 2;
            this.trackBorderWidth.EditValueChanged += new System.EventHandler(this.trackBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(238, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 3;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(22, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(32, 13);
            this.labelControl11.TabIndex = 31;
            this.labelControl11.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(238, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 1;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(22, 27);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(29, 13);
            this.labelControl12.TabIndex = 29;
            this.labelControl12.Text = "Color:";
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(100, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(132, 20);
            this.colorBorder.TabIndex = 0;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorder_EditValueChanged);
            // 
            // fnDisabledBackgroundColor
            // 
            this.fnDisabledBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnDisabledBackgroundColor.ImageIndex = 0;
            this.fnDisabledBackgroundColor.ImageList = this.ilFunction;
            this.fnDisabledBackgroundColor.Location = new System.Drawing.Point(238, 55);
            this.fnDisabledBackgroundColor.Name = "fnDisabledBackgroundColor";
            this.fnDisabledBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnDisabledBackgroundColor.TabIndex = 34;
            this.fnDisabledBackgroundColor.TabStop = false;
            this.fnDisabledBackgroundColor.Click += new System.EventHandler(this.fnDisabledBackgroundColor_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 58);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "Disabled Color:";
            // 
            // colorDisabledBackgroundColor
            // 
            this.colorDisabledBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledBackgroundColor.Location = new System.Drawing.Point(100, 55);
            this.colorDisabledBackgroundColor.Name = "colorDisabledBackgroundColor";
            this.colorDisabledBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledBackgroundColor.Properties.ShowSystemColors = false;
            this.colorDisabledBackgroundColor.Size = new System.Drawing.Size(132, 20);
            this.colorDisabledBackgroundColor.TabIndex = 33;
            this.colorDisabledBackgroundColor.EditValueChanged += new System.EventHandler(this.colorDisabledBackgroundColor_EditValueChanged);
            // 
            // ucInputGridviewAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ucInputGridviewAppearance";
            this.Size = new System.Drawing.Size(279, 200);
            this.Load += new System.EventHandler(this.ucInputGridviewAppearance_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEnabledBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
