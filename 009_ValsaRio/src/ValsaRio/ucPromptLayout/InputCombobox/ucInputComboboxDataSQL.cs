/*
 * Edits the SQL-data settings of a combobox element in a prompt layout. The query text and value
 * list go through the embedded ucElementQuery editor, the two dropdowns pick the result fields
 * used for item data and for display text, and the function buttons open script editors for the
 * override, append and field properties. Initialize must run before Load, because UpdateStatus and
 * every handler read the stored element. UpdateStatus pushes element values into the controls
 * while _bFormLoading is set; user edits come back through the handlers, which write DesignValue
 * on the element.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using EvneNex;
using EvneNex.Elements;
using NorsaTec;
using DevExpress.Utils;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputCombobox
{

  public class ucInputComboboxDataSQL : ucPromptPropertiesBase
  {
    /// <summary>
    /// Designer container that owns non-control components such as ilFunction, so they are released
    /// in Dispose.
    /// </summary>
    IContainer components;

    /// <summary>
    /// Embedded query editor whose SQLChanged, ValListChanged and FieldListChanged events are wired
    /// to the handlers below.
    /// </summary>
    ucElementQuery ucElementQuery;
    ImageList ilFunction;
    PropertyScriptToolTipButton fnQueryOverride;
    DevExpress.XtraEditors.LabelControl labelControl6;
    PropertyScriptToolTipButton fnQueryAppend;
    DevExpress.XtraEditors.LabelControl labelControl1;
    DevExpress.XtraEditors.GroupControl groupControl2;
    PropertyScriptToolTipButton fnDisplayField;
    DevExpress.XtraEditors.ComboBoxEdit cbDisplayField;
    DevExpress.XtraEditors.LabelControl labelControl3;
    PropertyScriptToolTipButton fnItemDataField;
    DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
    DevExpress.XtraEditors.LabelControl labelControl2;


    //******************************************************************
    public ucInputComboboxDataSQL()
    {
      InitializeComponent();
    }
    //******************************************************************
    public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
    {
      // The element and form are kept for later calls, since UpdateStatus and every handler work
      // from _Element rather than from parameters.
      _Element = Element;
      _ParentForm = ParentForm;

      fnQueryOverride.ToolTipController = TTC;
      fnQueryAppend.ToolTipController = TTC;

      fnItemDataField.ToolTipController = TTC;
      fnDisplayField.ToolTipController = TTC;

      // If the element is not an ITInputCombobox, the four function buttons get no property bound,
      // but the query editor is still initialized below.
      if (Element is ITInputCombobox)
      {
        fnQueryOverride.SetProperty(((ITInputCombobox)Element).SQLQueryOverrideScript);
        fnQueryAppend.SetProperty(((ITInputCombobox)Element).SQLQueryAppendScript);

        fnItemDataField.SetProperty(((ITInputCombobox)Element).ItemDataField);
        fnDisplayField.SetProperty(((ITInputCombobox)Element).DisplayField);
      }

      ucElementQuery.Initialize(Element, ParentForm, TTC);
    }
    //******************************************************************
    private void ucInputComboboxDataSQL_Load(object sender, EventArgs e)
    {
      // UpdateStatus sets and clears the flag itself, so the flag is false again once Load
      // finishes.
      _bFormLoading = true;

      UpdateStatus();

      _bFormLoading = false;
    }
    //******************************************************************
    public override void UpdateStatus()
    {
      // Assigning SQL, ValList and EditValue below raises the change events. The flag makes those
      // handlers return early, so loading does not write values back or record undo steps.
      _bFormLoading = true;

      ucElementQuery.UpdateStatus();

      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null)
      {
        // The dropdowns are filled with the query's fields before the saved selections are
        // assigned, so those selections come from the current field list.
        FillFieldComboboxes();

        ucElementQuery.ValList = Mycombobox.SQLQueryValFiles;
        ucElementQuery.SQL = Mycombobox.SQLQuery.DesignValue;

        cbItemDataField.EditValue = Mycombobox.ItemDataField.DesignValue;
        cbDisplayField.EditValue = Mycombobox.DisplayField.DesignValue;

        // The index chosen by GlobalCore selects one of the two ilFunction images,
        // FunctionButton_16 or FunctionChecked_16, for each script-capable property.
        fnQueryOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Mycombobox.SQLQueryOverrideScript);
        fnQueryAppend.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Mycombobox.SQLQueryAppendScript);

        fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Mycombobox.ItemDataField);
        fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Mycombobox.DisplayField);
      }

      // bDisable is always false here, so the query editor is always enabled after a refresh.
      bool bDisable = false;
      ucElementQuery.Enabled = !bDisable;

      _bFormLoading = false;
    }
    //*******************************************************************************
    void FillFieldComboboxes()
    {
      // Both lists are cleared even when the element is not a combobox, which leaves them empty in
      // that case.
      cbItemDataField.Properties.Items.Clear();
      cbDisplayField.Properties.Items.Clear();

      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null)
      {
        // Each field is added to both lists in query order. For example, fields Id and Name give
        // the same two entries in each dropdown.
        foreach (string sField in Mycombobox.SQLQueryFields)
        {
          cbItemDataField.Properties.Items.Add(sField);
          cbDisplayField.Properties.Items.Add(sField);
        }
      }
    }
    //******************************************************************
    void ucElementQuery_SQLChanged(object sender, EventArgs e)
    {
      // This returns early for SQL changes caused by UpdateStatus and acts only on user edits.
      if (_bFormLoading) return;

      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null)
      {
        Mycombobox.SQLQuery.DesignValue = ucElementQuery.SQL;
      }
    }
    //******************************************************************
    void ucElementQuery_ValListChanged(object sender, EventArgs e)
    {
      if (_bFormLoading) return;

      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null)
      {
        // CopyList is called on the element's own SQLQueryValFiles with the editor's list as the
        // argument.
        Mycombobox.SQLQueryValFiles.CopyList(ucElementQuery.ValList);
      }
    }
    //******************************************************************
    void ucElementQuery_FieldListChanged(object sender, EventArgs e)
    {
      if (_bFormLoading) return;

      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null)
      {
        // After the element's field list is updated, both dropdowns are rebuilt, so newly returned
        // columns become selectable. The current EditValue of each dropdown is not reassigned
        // here.
        Mycombobox.SQLQueryFields.CopyList(ucElementQuery.FieldList);
        FillFieldComboboxes();
      }
    }
    //******************************************************************
    private void fnQueryOverride_Click(object sender, EventArgs e)
    {
      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null && GlobalCore.MainForm != null)
      {
        // The script editor is opened only when a main form exists. It receives the property
        // object itself, so edits apply to the element.
        GlobalCore.MainForm.AddScriptEditorForm(Mycombobox.SQLQueryOverrideScript,
                                             ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
    //******************************************************************
    private void fnQueryAppend_Click(object sender, EventArgs e)
    {
      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(Mycombobox.SQLQueryAppendScript,
                                             ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
    //******************************************************************
    private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Programmatic selections made during UpdateStatus are ignored.
      if (_bFormLoading) return;

      try
      {
        ITInputCombobox Mycombobox = _Element as ITInputCombobox;
        if (Mycombobox != null)
        {
          // The undo entry is recorded before the assignment, while DesignValue still holds the
          // old value. It pairs that old value with the new text from SafeString, which turns the
          // EditValue into a string.
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(Mycombobox.ItemDataField,
                                                   Mycombobox.ItemDataField.DesignValue,
                                                   GlobalHelpers.SafeString(cbItemDataField.EditValue));

          // The same SafeString result passed to the undo record is written here, so the undo
          // entry matches the stored value.
          Mycombobox.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);

          // This marks the layout as changed only after the new value is stored.
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }

      }
      catch (Exception ex)
      {
        // Exceptions are logged rather than allowed to escape the UI event.
        ErrorLogging.LogException(ex);
      }
    }
    //******************************************************************
    private void fnItemDataField_Click(object sender, EventArgs e)
    {
      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(Mycombobox.ItemDataField,
                                             ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
    //******************************************************************
    private void cbDisplayField_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_bFormLoading) return;

      try
      {
        ITInputCombobox Mycombobox = _Element as ITInputCombobox;
        if (Mycombobox != null)
        {
          // This follows the same order as the data field: record undo with the old value, assign,
          // then set the change flag.
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(Mycombobox.DisplayField,
                                                   Mycombobox.DisplayField.DesignValue,
                                                   GlobalHelpers.SafeString(cbDisplayField.EditValue));
          
          Mycombobox.DisplayField.DesignValue = GlobalHelpers.SafeString(cbDisplayField.EditValue);

          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }

      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }
    //******************************************************************
    private void fnDisplayField_Click(object sender, EventArgs e)
    {
      ITInputCombobox Mycombobox = _Element as ITInputCombobox;
      if (Mycombobox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(Mycombobox.DisplayField,
                                             ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
    //******************************************************************
    protected override void Dispose(bool disposing)
    {
      // Only the components container is disposed here. The child controls are released by
      // base.Dispose.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputComboboxDataSQL));
      this.ucElementQuery = new ucElementQuery();
      this.ilFunction = new System.Windows.Forms.ImageList(this.components);
      this.fnQueryOverride = new PropertyScriptToolTipButton();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.fnQueryAppend = new PropertyScriptToolTipButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.fnDisplayField = new PropertyScriptToolTipButton();
      this.cbDisplayField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.fnItemDataField = new PropertyScriptToolTipButton();
      this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // ucElementQuery
      // 
      this.ucElementQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ucElementQuery.Location = new System.Drawing.Point(0, 102);
      this.ucElementQuery.Name = "ucElementQuery";
      this.ucElementQuery.Size = new System.Drawing.Size(408, 208);
      this.ucElementQuery.SQL = "";
      this.ucElementQuery.TabIndex = 0;
      this.ucElementQuery.ValList = ((System.Collections.Generic.List<string>)(resources.GetObject("ucElementQuery.ValList")));
      this.ucElementQuery.SQLChanged += new ucElementQuery.SQLChangedEventHandler(this.ucElementQuery_SQLChanged);
      this.ucElementQuery.ValListChanged += new ucElementQuery.ValListChangedEventHandler(this.ucElementQuery_ValListChanged);
      this.ucElementQuery.FieldListChanged += new ucElementQuery.FieldListChangedEventHandler(this.ucElementQuery_FieldListChanged);
      // 
      // ilFunction
      // 
      this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
      this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
      this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
      this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
      // 
      // fnQueryOverride
      // 
      this.fnQueryOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.fnQueryOverride.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.fnQueryOverride.ImageIndex = 0;
      this.fnQueryOverride.ImageList = this.ilFunction;
      this.fnQueryOverride.Location = new System.Drawing.Point(88, 316);
      this.fnQueryOverride.Name = "fnQueryOverride";
      this.fnQueryOverride.Size = new System.Drawing.Size(22, 20);
      this.fnQueryOverride.TabIndex = 34;
      this.fnQueryOverride.TabStop = false;
      this.fnQueryOverride.Click += new System.EventHandler(this.fnQueryOverride_Click);
      // 
      // labelControl6
      // 
      this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl6.Location = new System.Drawing.Point(3, 319);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(79, 13);
      this.labelControl6.TabIndex = 33;
      this.labelControl6.Text = "Override Query:";
      // 
      // fnQueryAppend
      // 
      this.fnQueryAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.fnQueryAppend.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.fnQueryAppend.ImageIndex = 0;
      this.fnQueryAppend.ImageList = this.ilFunction;
      this.fnQueryAppend.Location = new System.Drawing.Point(266, 316);
      this.fnQueryAppend.Name = "fnQueryAppend";
      this.fnQueryAppend.Size = new System.Drawing.Size(22, 20);
      this.fnQueryAppend.TabIndex = 36;
      this.fnQueryAppend.TabStop = false;
      this.fnQueryAppend.Click += new System.EventHandler(this.fnQueryAppend_Click);
      // 
      // labelControl1
      // 
      this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl1.Location = new System.Drawing.Point(171, 319);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(89, 13);
      this.labelControl1.TabIndex = 35;
      this.labelControl1.Text = "Append To Query:";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.fnDisplayField);
      this.groupControl2.Controls.Add(this.cbDisplayField);
      this.groupControl2.Controls.Add(this.labelControl3);
      this.groupControl2.Controls.Add(this.fnItemDataField);
      this.groupControl2.Controls.Add(this.cbItemDataField);
      this.groupControl2.Controls.Add(this.labelControl2);
      this.groupControl2.Location = new System.Drawing.Point(3, 3);
      this.groupControl2.Name = "groupControl2";
      this.groupControl2.Size = new System.Drawing.Size(344, 93);
      this.groupControl2.TabIndex = 37;
      this.groupControl2.Text = "Fields";
      // 
      // fnDisplayField
      // 
      this.fnDisplayField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.fnDisplayField.ImageIndex = 0;
      this.fnDisplayField.ImageList = this.ilFunction;
      this.fnDisplayField.Location = new System.Drawing.Point(306, 58);
      this.fnDisplayField.Name = "fnDisplayField";
      this.fnDisplayField.Size = new System.Drawing.Size(22, 20);
      this.fnDisplayField.TabIndex = 47;
      this.fnDisplayField.TabStop = false;
      this.fnDisplayField.Click += new System.EventHandler(this.fnDisplayField_Click);
      // 
      // cbDisplayField
      // 
      this.cbDisplayField.Location = new System.Drawing.Point(113, 58);
      this.cbDisplayField.Name = "cbDisplayField";
      this.cbDisplayField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbDisplayField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cbDisplayField.Size = new System.Drawing.Size(176, 20);
      this.cbDisplayField.TabIndex = 46;
      this.cbDisplayField.SelectedIndexChanged += new System.EventHandler(this.cbDisplayField_SelectedIndexChanged);
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(17, 61);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(80, 13);
      this.labelControl3.TabIndex = 45;
      this.labelControl3.Text = "Field for Display:";
      // 
      // fnItemDataField
      // 
      this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
      // ucInputComboboxDataSQL
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupControl2);
      this.Controls.Add(this.fnQueryAppend);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.fnQueryOverride);
      this.Controls.Add(this.labelControl6);
      this.Controls.Add(this.ucElementQuery);
      this.Name = "ucInputComboboxDataSQL";
      this.Size = new System.Drawing.Size(408, 345);
      this.Load += new System.EventHandler(this.ucInputComboboxDataSQL_Load);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
