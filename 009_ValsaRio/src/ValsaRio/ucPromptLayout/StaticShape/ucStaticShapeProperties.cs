/*
 * Provides the property panel for a static shape element in the prompt layout editor. The panel
 * uses DevExpress tabs for basic, position, appearance and action settings. On Load it fills the
 * shape-type combo from the ShapeTypes enum, passes the element, parent form and tooltip
 * controller to the three child panels, then calls UpdateStatus to copy the element's design
 * values into the controls. Edits to shape type and the hidden flag record an undo entry, write
 * the element's DesignValue and set the main form's change flag. While controls are being filled,
 * _bFormLoading is raised so the change handlers ignore those updates.
 */
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using System;
using System.Windows.Forms;
using static EvneNex.Elements.ITStaticShape;

namespace ValsaRio.ucPromptLayout.StaticShape
{
    public class ucStaticShapeProperties : ucPromptPropertiesBase
    {
        #region Instance fields

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlShape;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbShapeType;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private System.Windows.Forms.ImageList ilShapeTypes;
        private ucStaticShapeAction ucStaticShapeAction;
        private ucStaticShapeAppearance ucStaticShapeAppearance;
        private DevExpress.Utils.ToolTipController tooltipCtrl;

        #endregion

        #region Constructors

        public ucStaticShapeProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) :
            base(Element, Prompt, ParentForm)
        {
            // InitializeComponent must run first because it creates the scroll container. Using
            // its designed size (383x331) as the minimum scroll size makes a smaller host scroll
            // instead of squeezing the tabs.
            InitializeComponent();
            // add as stored in user control
            xtraScrollableControlShape.AutoScrollMinSize = xtraScrollableControlShape.Size;
        }
        #endregion

        #region Event Handlers

        private void ucStaticShapeProperties_Load(object sender, EventArgs e)
        {
            // The flag stays raised through the combo fill and the child Initialize calls, so
            // change events they fire are ignored. UpdateStatus clears it at its own end.
            _bFormLoading = true;

            FillShapeCombo();

            // update the hidden function
            if (_Element is ITStaticShape ShapeElement)
            {
                // Hands ElementHidden to the function button, whose tooltip is later read in
                // tooltipCtrl_BeforeShow.
                fnHidden.SetProperty(ShapeElement.ElementHidden);
            }

            // setup the positional properties
            ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);

            // setup the action page
            ucStaticShapeAction.Initialize(_Element, _ParentForm, tooltipCtrl);

            // setup the appearance panel
            ucStaticShapeAppearance.Initialize(_Element, _ParentForm, tooltipCtrl);

            UpdateStatus();

            _bFormLoading = false;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// AddEnum appends one item per ShapeTypes member, so calling this twice would duplicate
        /// the list. It is called only from Load.
        /// </summary>
        private void FillShapeCombo()
        {
            // Fill the combo box
            cbShapeType.Properties.Items.AddEnum(typeof(ITStaticShape.ShapeTypes));

            // fill in the edit values - not a good way!!
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem eItem in cbShapeType.Properties.Items)
            {
                // Each item's image is its numeric enum value, so a member with value 2 shows
                // image 2 of ilShapeTypes. The combo is Sorted, so the display order can differ
                // from value order, but each image still follows the value.
                eItem.ImageIndex = (Int32)eItem.Value;
            }
        }

        /// <summary>
        /// Update the status of the form's controls
        /// </summary>
        public override void UpdateStatus()
        {
            // Raised so that setting Text, Checked and EditValue below does not reach the handlers
            // and record undo entries. It is cleared unconditionally at the end.
            _bFormLoading = true;

            // update the field name
            if (_Element is ITStaticShape ShapeElement)
            {
                tbElementName.Text = ShapeElement.ElementName.DesignValue;
                // The button's image reflects the ElementHidden property. ilFunction holds two
                // images.
                fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ShapeElement.ElementHidden);
                chkHidden.Checked = ShapeElement.ElementHidden.DesignValue;
                // The value is the enum itself, matching the Value of the items added by
                // FillShapeCombo.
                cbShapeType.EditValue = ShapeElement.ShapeType.DesignValue;
            }

            // position
            ucElementPosition.SelectedLayoutChanged();

            // action
            ucStaticShapeAction.UpdateStatus();

            // appearance
            ucStaticShapeAppearance.UpdateStatus();

            // enable the editing controls
            Boolean bEnable = false;

            // bEnable is false here, so these three controls are always set enabled.
            btnChangePromptName.Enabled = !bEnable;
            cbShapeType.Enabled = !bEnable;
            chkHidden.Enabled = !bEnable;


            _bFormLoading = false;
        }

        /// <summary>
        /// The overridden selected layout changed
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            // The current layout is refetched from the parent before the position panel is told to
            // refresh.
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// Refreshes only the position panel and leaves _Layout as it was.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// The undo entry is recorded with the old DesignValue before it is overwritten; reversing
        /// these steps would store the new value as both old and new. Afterwards the parent form's
        /// UpdateStatus is called so it reflects the new shape.
        /// </summary>
        private void cbShapeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticShape ShapeElement)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ShapeElement.ShapeType, ShapeElement.ShapeType.DesignValue, (ShapeTypes)cbShapeType.EditValue);
                // set the shape type in the static shape element
                ShapeElement.ShapeType.DesignValue = (ShapeTypes)cbShapeType.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Follows the same undo, write and change-flag order as the shape-type handler, but does
        /// not refresh the parent form.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticShape ShapeElement)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(ShapeElement.ElementHidden, ShapeElement.ElementHidden.DesignValue, chkHidden.Checked);

                ShapeElement.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens a script editor on ElementHidden. This handler has no loading guard and records no
        /// undo.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticShape ShapeElement)
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(ShapeElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// The rename dialog changes the element itself. The text box is read-only, so it is
        /// refreshed here after OK. Cancel leaves everything unchanged.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            // rename the element
            if (_Element is ITStaticShape ShapeElement)
            {
                frmRenameElement frmRename = new frmRenameElement(ShapeElement);

                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    // update the control
                    tbElementName.Text = ShapeElement.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Only script buttons get a custom tooltip. When the button supplies none, the tooltip is
        /// suppressed, and other controls keep default behaviour.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            if (e.SelectedObject is PropertyScriptToolTipButton PropButton)
            {
                DevExpress.Utils.SuperToolTip SuperTip = PropButton.GetToolTip();

                if (SuperTip != null)
                    e.SuperTip = SuperTip;
                else
                    e.Show = false;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two image lists and the tooltip controller created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticShapeProperties));
            this.xtraScrollableControlShape = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cbShapeType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilShapeTypes = new System.Windows.Forms.ImageList(this.components);
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ucElementPosition();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticShapeAppearance = new ucStaticShapeAppearance();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticShapeAction = new ucStaticShapeAction();
            this.xtraScrollableControlShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShapeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControlShape
            // 
            this.xtraScrollableControlShape.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlShape.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlShape.Name = "xtraScrollableControlShape";
            this.xtraScrollableControlShape.Size = new System.Drawing.Size(383, 331);
            this.xtraScrollableControlShape.TabIndex = 0;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(383, 331);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPagePosition,
            this.xtraTabPageAppearance,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.cbShapeType);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 83);
            this.groupControl2.TabIndex = 34;
            this.groupControl2.Text = "Shape Properties";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(61, 13);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "Shape Type:";
            // 
            // cbShapeType
            // 
            this.cbShapeType.Location = new System.Drawing.Point(102, 24);
            this.cbShapeType.Name = "cbShapeType";
            this.cbShapeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShapeType.Properties.SmallImages = this.ilShapeTypes;
            this.cbShapeType.Properties.Sorted = true;
            this.cbShapeType.Size = new System.Drawing.Size(234, 20);
            this.cbShapeType.TabIndex = 33;
            this.cbShapeType.SelectedIndexChanged += new System.EventHandler(this.cbShapeType_SelectedIndexChanged);
            // 
            // ilShapeTypes
            // 
            this.ilShapeTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShapeTypes.ImageStream")));
            this.ilShapeTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilShapeTypes.Images.SetKeyName(0, "ButtonShapeCircle.png");
            this.ilShapeTypes.Images.SetKeyName(1, "ButtonShapeRectangle.png");
            this.ilShapeTypes.Images.SetKeyName(2, "ShapeLineUp.png");
            this.ilShapeTypes.Images.SetKeyName(3, "ShapeLineDown.png");
            this.ilShapeTypes.Images.SetKeyName(4, "ButtonShapeRounded.png");
            this.ilShapeTypes.Images.SetKeyName(5, "ShapeLineUp.png");
            this.ilShapeTypes.Images.SetKeyName(6, "ShapeLineRight.png");
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 52);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(100, 50);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 19);
            this.chkHidden.TabIndex = 22;
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(369, 56);
            this.groupControl1.TabIndex = 32;
            this.groupControl1.Text = "Name";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(342, 28);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 2;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(102, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(234, 20);
            this.tbElementName.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(377, 303);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucStaticShapeAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucStaticShapeAppearance
            // 
            this.ucStaticShapeAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticShapeAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucStaticShapeAppearance.Name = "ucStaticShapeAppearance";
            this.ucStaticShapeAppearance.Size = new System.Drawing.Size(377, 303);
            this.ucStaticShapeAppearance.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucStaticShapeAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucStaticShapeAction
            // 
            this.ucStaticShapeAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticShapeAction.Location = new System.Drawing.Point(0, 0);
            this.ucStaticShapeAction.Name = "ucStaticShapeAction";
            this.ucStaticShapeAction.Size = new System.Drawing.Size(377, 303);
            this.ucStaticShapeAction.TabIndex = 0;
            // 
            // ucStaticShapeProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlShape);
            this.Name = "ucStaticShapeProperties";
            this.Size = new System.Drawing.Size(383, 331);
            this.Load += new System.EventHandler(this.ucStaticShapeProperties_Load);
            this.xtraScrollableControlShape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShapeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
