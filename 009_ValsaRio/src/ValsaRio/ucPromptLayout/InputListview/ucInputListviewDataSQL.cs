/*
 * A property panel, built with WinForms and DevExpress, that edits the SQL data settings of a
 * list-view input element. Initialize stores the element and parent form, gives the shared tooltip
 * controller to the four script buttons, binds those buttons to the element's script properties
 * and initializes the embedded query editor. UpdateStatus then copies the element's design values
 * into the controls. Edits travel back through the event handlers, which write to the element.
 * While the controls are being filled, _bFormLoading is true, and the handlers return early so
 * that loaded values are not written back as edits.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex;
using EvneNex.Elements;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public class ucInputListviewDataSQL : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns ilFunction, which is created with this container, so disposing the container
        /// releases the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds two keyed images, a plain function button and a checked one; the script buttons
        /// choose between them by ImageIndex.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnItemDataField;
        private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnQueryAppend;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton fnQueryOverride;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Embedded SQL editor whose SQL, value list and field list are mirrored into the element
        /// through its three change events.
        /// </summary>
        private ucElementQuery ucElementQuery;
        private DevExpress.XtraEditors.GroupControl grpOptions;
        private PropertyScriptToolTipButton fnOverrideDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkFillReverse;
        private DevExpress.XtraEditors.LabelControl labelControl4;


        #region "Constructors"
        //Constructor
        public ucInputListviewDataSQL()
        {
            InitializeComponent();
        }
        #endregion


        #region "Properties"
        /// <summary>
        /// The buttons get a script property only when the element is an ITInputListview; the query
        /// editor is initialized with the element either way.
        /// </summary>
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnQueryOverride.ToolTipController = TTC;
            fnQueryAppend.ToolTipController = TTC;
            fnItemDataField.ToolTipController = TTC;
            fnOverrideDisplay.ToolTipController = TTC;

            if (_Element as ITInputListview != null)
            {
                fnQueryOverride.SetProperty((_Element as ITInputListview).SQLQueryOverrideScript);
                fnQueryAppend.SetProperty((_Element as ITInputListview).SQLQueryAppendScript);
                fnItemDataField.SetProperty((_Element as ITInputListview).ItemDataField);
                fnOverrideDisplay.SetProperty((_Element as ITInputListview).OverrideDisplayField);
                
            }

            ucElementQuery.Initialize(Element, ParentForm, TTC);
        }

        /// <summary>
        /// Order matters here: the combo is refilled from SQLQueryFields before EditValue is
        /// assigned, so the stored field can match an item. Assigning the controls raises their
        /// change events, and the loading flag makes those handlers return early.
        /// </summary>
        public override void UpdateStatus()
        {
            _bFormLoading = true;
            ucElementQuery.UpdateStatus();

            if (_Element as ITInputListview != null)
            {
                FillFieldListviewes();
                ucElementQuery.ValList = (_Element as ITInputListview).SQLQueryValFiles;
                ucElementQuery.SQL = (_Element as ITInputListview).SQLQuery.DesignValue;
                cbItemDataField.EditValue = (_Element as ITInputListview).ItemDataField.DesignValue;
                chkFillReverse.Checked = (_Element as ITInputListview).FillReverse.DesignValue;

                // GlobalCore works out each button's image index from its script property, and the
                // index selects one of the two images in ilFunction.
                fnQueryOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex((_Element as ITInputListview).SQLQueryOverrideScript);
                fnQueryAppend.ImageIndex = GlobalCore.GetFunctionButtonImageIndex((_Element as ITInputListview).SQLQueryAppendScript);
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex((_Element as ITInputListview).ItemDataField);
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex((_Element as ITInputListview).OverrideDisplayField);
            }

            bool bLocked = false;
            ucElementQuery.Enabled = !bLocked;
            chkFillReverse.Enabled = !bLocked;

            _bFormLoading = false;
        }
        #endregion


        #region "Events"
        /// <summary>
        /// Refreshes every control from the element when the panel first loads.
        /// </summary>
        private void ucInputListviewDataSQL_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// The early return stops the SQL assignment in UpdateStatus from echoing back into
        /// SQLQuery.DesignValue.
        /// </summary>
        private void ucElementQuery_SQLChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;

            if (_Element as ITInputListview != null)
            {
                (_Element as ITInputListview).SQLQuery.DesignValue = ucElementQuery.SQL;
            }
        }

        /// <summary>
        /// Passes the editor's value list to the element's SQLQueryValFiles through CopyList.
        /// </summary>
        private void ucElementQuery_ValListChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;

            if (_Element as ITInputListview != null)
            {
                (_Element as ITInputListview).SQLQueryValFiles.CopyList(ucElementQuery.ValList);
            }
            
        }
        /// <summary>
        /// After the new field list reaches the element, the combo is rebuilt so its choices match
        /// the query's current fields. The combo's EditValue is not reset by this code.
        /// </summary>
        private void ucElementQuery_FieldListChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;

            if (_Element as ITInputListview != null)
            {
                (_Element as ITInputListview).SQLQueryFields.CopyList(ucElementQuery.FieldList);
                FillFieldListviewes();
            }

        }
        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries. For example, fields "Id"
        /// and "Name" give exactly two items in that order. If the element is not an
        /// ITInputListview, the combo stays empty.
        /// </summary>
        private void FillFieldListviewes()
        {
            cbItemDataField.Properties.Items.Clear();

            if (_Element as ITInputListview != null)
            {
                foreach(string sField in (_Element as ITInputListview).SQLQueryFields)
                {
                    cbItemDataField.Properties.Items.Add(sField);
                }
            }
        }


        /// <summary>
        /// Opens a script editor for the override script, but only when a main form is present.
        /// </summary>
        private void fnQueryOverride_Click(object sender, EventArgs e)
        {
            if (_Element as ITInputListview != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm((_Element as ITInputListview).SQLQueryOverrideScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void fnQueryAppend_Click(object sender, EventArgs e)
        {
            if (_Element as ITInputListview != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm((_Element as ITInputListview).SQLQueryAppendScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The undo entry is recorded with the old DesignValue before that value is overwritten;
        /// reversing the two steps would store the new value as the old one. SafeString turns the
        /// combo's EditValue into a string, and SetChangeFlag then marks the main form as changed.
        /// Any exception is logged rather than passed on.
        /// </summary>
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;
            try
            {
                if (_Element as ITInputListview != null)
                {
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty((_Element as ITInputListview).ItemDataField, (_Element as ITInputListview).ItemDataField.DesignValue, GlobalHelpers.SafeString(cbItemDataField.EditValue));
                    (_Element as ITInputListview).ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);

                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            if (_Element as ITInputListview != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm((_Element as ITInputListview).ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same order as the data-field handler: record undo with the old flag, store
        /// the checkbox state, then mark the form as changed.
        /// </summary>
        private void chkFillReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;
            try
            {
                if (_Element as ITInputListview != null)
                {
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty((_Element as ITInputListview).FillReverse, (_Element as ITInputListview).FillReverse.DesignValue, chkFillReverse.Checked);
                    (_Element as ITInputListview).FillReverse.DesignValue = chkFillReverse.Checked;

                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Opens a script editor for the element's OverrideDisplayField.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e)
        {
            if (_Element as ITInputListview != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm((_Element as ITInputListview).OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container, and with it ilFunction, before the base class cleans
        /// up.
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
        /// Builds the layout in code. The query editor is anchored on all four sides so it
        /// stretches with the panel, and the override and append rows are anchored bottom-left so
        /// they stay below it. The editor's initial ValList is loaded from resources, and every
        /// change handler in this class is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewDataSQL));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnItemDataField = new PropertyScriptToolTipButton();
            this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnQueryAppend = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fnQueryOverride = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ucElementQuery = new ucElementQuery();
            this.grpOptions = new DevExpress.XtraEditors.GroupControl();
            this.fnOverrideDisplay = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkFillReverse = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnItemDataField);
            this.groupControl2.Controls.Add(this.cbItemDataField);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Location = new System.Drawing.Point(3, 6);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(344, 66);
            this.groupControl2.TabIndex = 43;
            this.groupControl2.Text = "Fields";
            // 
            // fnItemDataField
            // 
            this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnItemDataField.ImageIndex = 0;
            this.fnItemDataField.ImageList = this.ilFunction;
            this.fnItemDataField.Location = new System.Drawing.Point(306, 32);
            this.fnItemDataField.Name = "fnItemDataField";
            this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
            this.fnItemDataField.TabIndex = 44;
            this.fnItemDataField.TabStop = false;
            this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
            // 
            // cbItemDataField
            // 
            this.cbItemDataField.Location = new System.Drawing.Point(113, 32);
            this.cbItemDataField.Name = "cbItemDataField";
            this.cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbItemDataField.Size = new System.Drawing.Size(176, 20);
            this.cbItemDataField.TabIndex = 43;
            this.cbItemDataField.SelectedIndexChanged += new System.EventHandler(this.cbItemDataField_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(69, 13);
            this.labelControl2.TabIndex = 42;
            this.labelControl2.Text = "Field for Data:";
            // 
            // fnQueryAppend
            // 
            this.fnQueryAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fnQueryAppend.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnQueryAppend.ImageIndex = 0;
            this.fnQueryAppend.ImageList = this.ilFunction;
            this.fnQueryAppend.Location = new System.Drawing.Point(266, 355);
            this.fnQueryAppend.Name = "fnQueryAppend";
            this.fnQueryAppend.Size = new System.Drawing.Size(22, 20);
            this.fnQueryAppend.TabIndex = 42;
            this.fnQueryAppend.TabStop = false;
            this.fnQueryAppend.Click += new System.EventHandler(this.fnQueryAppend_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(171, 358);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 41;
            this.labelControl1.Text = "Append To Query:";
            // 
            // fnQueryOverride
            // 
            this.fnQueryOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fnQueryOverride.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnQueryOverride.ImageIndex = 0;
            this.fnQueryOverride.ImageList = this.ilFunction;
            this.fnQueryOverride.Location = new System.Drawing.Point(88, 355);
            this.fnQueryOverride.Name = "fnQueryOverride";
            this.fnQueryOverride.Size = new System.Drawing.Size(22, 20);
            this.fnQueryOverride.TabIndex = 40;
            this.fnQueryOverride.TabStop = false;
            this.fnQueryOverride.Click += new System.EventHandler(this.fnQueryOverride_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl6.Location = new System.Drawing.Point(3, 358);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(79, 13);
            this.labelControl6.TabIndex = 39;
            this.labelControl6.Text = "Override Query:";
            // 
            // ucElementQuery
            // 
            this.ucElementQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucElementQuery.Location = new System.Drawing.Point(0, 141);
            this.ucElementQuery.Name = "ucElementQuery";
            this.ucElementQuery.Size = new System.Drawing.Size(419, 208);
            this.ucElementQuery.SQL = "";
            this.ucElementQuery.TabIndex = 38;
            this.ucElementQuery.ValList = ((System.Collections.Generic.List<string>)(resources.GetObject("ucElementQuery.ValList")));
            this.ucElementQuery.SQLChanged += new ucElementQuery.SQLChangedEventHandler(this.ucElementQuery_SQLChanged);
            this.ucElementQuery.ValListChanged += new ucElementQuery.ValListChangedEventHandler(this.ucElementQuery_ValListChanged);
            this.ucElementQuery.FieldListChanged += new ucElementQuery.FieldListChangedEventHandler(this.ucElementQuery_FieldListChanged);
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.fnOverrideDisplay);
            this.grpOptions.Controls.Add(this.labelControl5);
            this.grpOptions.Controls.Add(this.chkFillReverse);
            this.grpOptions.Controls.Add(this.labelControl4);
            this.grpOptions.Location = new System.Drawing.Point(3, 78);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(344, 57);
            this.grpOptions.TabIndex = 44;
            this.grpOptions.Text = "Options";
            // 
            // fnOverrideDisplay
            // 
            this.fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOverrideDisplay.ImageIndex = 0;
            this.fnOverrideDisplay.ImageList = this.ilFunction;
            this.fnOverrideDisplay.Location = new System.Drawing.Point(306, 25);
            this.fnOverrideDisplay.Name = "fnOverrideDisplay";
            this.fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
            this.fnOverrideDisplay.TabIndex = 39;
            this.fnOverrideDisplay.TabStop = false;
            this.fnOverrideDisplay.Click += new System.EventHandler(this.fnOverrideDisplay_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(217, 29);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(83, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Override Display:";
            // 
            // chkFillReverse
            // 
            this.chkFillReverse.Location = new System.Drawing.Point(111, 26);
            this.chkFillReverse.Name = "chkFillReverse";
            this.chkFillReverse.Properties.Caption = "";
            this.chkFillReverse.Size = new System.Drawing.Size(22, 19);
            this.chkFillReverse.TabIndex = 3;
            this.chkFillReverse.CheckedChanged += new System.EventHandler(this.chkFillReverse_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Fill In Reverse:";
            // 
            // ucInputListviewDataSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.fnQueryAppend);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fnQueryOverride);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.ucElementQuery);
            this.Name = "ucInputListviewDataSQL";
            this.Size = new System.Drawing.Size(419, 381);
            this.Load += new System.EventHandler(this.ucInputListviewDataSQL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
